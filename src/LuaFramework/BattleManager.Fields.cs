/*
 * Holds the battle's state as public fields: pause and game-over flags, troops and unit square
 * info keyed by uint, units looked up by Transform, and the scene objects for the field,
 * embattling and god skill. It also keeps loading options, flags and progress, two troop hp
 * totals, the god skill id, the operation mode, weapon and combo data for both sides, a system
 * time, and links to the level, config, corps data and skills managers.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LuaFramework;
using DG.Tweening;

namespace LuaFramework
{
    public partial class BattleManager
    {
        public bool _iPause;
        public bool _isGameOver;
        public Dictionary<uint, CTroop> _troopObjDic;
        public GameObject ambushManager;
        public GameObject battleField;
        public BattlefieldLogic battleLogic;
        public GameObject battleRoot;
        public GameObject embattleObject;
        public GameObject embattleObject_2;
        public GameObject godEffectPoint;
        public GameObject godSkillCutInObject;
        public GameObject godSkillObject;
        public Dictionary<Transform, CUnit> mAllUnitTransDic;
        public Dictionary<ELOADINGTYPE, bool> m_BattleLoadingOptionDic;
        public BattleSkillsManager m_BattleSkillsManager;
        public List<WeaponComboData> m_ComboDataList;
        public ConfigManager m_ConfigManager;
        public float m_CurLoadingProgressValue;
        public GameObject m_Light_God;
        public bool m_LoadingEnd;
        public bool m_LoadingStart;
        public Dictionary<uint, int> m_NeedRemove;
        public CorpsDataManager m_corpsDataManager;
        public int m_godSkillId;
        public LevelManager m_levelManager;
        public int m_modeOfOperation;
        public int m_troopOpTotalHp;
        public int m_troopTotalHp;
        public Dictionary<uint, UnitSquareInfo> m_unitSquareInfoDic;
        public List<WeaponData> myWeaponData;
        public List<WeaponData> otherWeaponData;
        public DateTime sysTime;
    }
}
