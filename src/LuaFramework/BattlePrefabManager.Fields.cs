/*
 * Holds the battle's loaded objects in string-keyed collections: lists of action, mode, state and
 * particle effects, projectiles of two kinds, and battle UI effect objects, plus stacks of CUnit
 * for own and enemy units. It also keeps activity, reactivity and god object lists, preloaded
 * corps resources, temporary out-of-screen objects, the object pool manager, the prefab create
 * controller and the config manager.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.AI;
using DG.Tweening;

namespace LuaFramework
{
    public partial class BattlePrefabManager
    {
        public List<GameObject> activityObjList;
        public BattlePrefabCreateController mBattlePrefabCreateController;
        public Dictionary<string, GameObject> mPreCorpsABResDic;
        public Dictionary<string, List<ActionEventsEffect>> m_ActionEventsEffectDic;
        public Dictionary<string, List<GameObject>> m_BattleUIEffectObjsDic;
        public ConfigManager m_ConfigManager;
        public Dictionary<string, List<ModeEffect>> m_ModeEffectDic;
        public Dictionary<string, GameObject> m_OutScreenObject_Temp;
        public Dictionary<string, List<MomentAnimator>> m_ParticleSystemDic;
        public Dictionary<string, List<StateBuffEffect>> m_StateEffectDic;
        public Dictionary<string, List<CProjectile>> m_TrajectoryDic;
        public Dictionary<string, List<CProjectile_ex>> m_TrajectoryExDic;
        public Dictionary<string, Stack<CUnit>> m_enemyUnitDic;
        public Dictionary<string, Stack<CUnit>> m_unitDic;
        public ObjectPoolManager objectPoolManager;
        public List<GameObject> reActivityObjList;
        public List<GameObject> reGodObjList;
    }
}
