/*
 * Holds BattleResourcesManager's public state: two embattle GameObjects and a frame-effect object,
 * a grey Texture2D, CAmbush objects looked up by string key, and references to the config, gods,
 * role, weapon and corps data managers and the object pool.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LuaFramework;

namespace LuaFramework
{
    public partial class BattleResourcesManager
    {
        public GameObject embattleObject;
        public GameObject embattleObject_2;
        public Dictionary<string, CAmbush> m_AmbushDic;
        public ConfigManager m_ConfigManager;
        public GameObject m_EmbattleFrame_Effect_Object;
        public GodsDataManager m_GodsDataManager;
        public Texture2D m_Grey;
        public RoleDataManager m_RoleDataManager;
        public WeaponDataManager m_WeaponDataManager;
        public CorpsDataManager m_corpsDataManager;
        public ObjectPoolManager objectPoolManager;
    }
}
