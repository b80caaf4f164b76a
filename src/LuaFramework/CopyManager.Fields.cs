using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.AI;
using FairyGUI;
using LuaFramework;
using DG.Tweening;

namespace LuaFramework
{
    public partial class CopyManager
    {
        public List<int> NeepSpeakTrigger;
        public Transform copyRootTrans;
        public CorpsDataManager corpsDataManager;
        public ConfigManager m_ConfigManager;
        public CopyDataManager m_CopyDataManager;
        public List<string> m_EffectList;
        public bool m_bInLoading;
        public LevelManager m_levelManager;
        public int m_loadingStep;
        public int m_nEnterFloor;
        public float m_randomIsSpeak;
        public ObjectPoolManager objectPoolManager;
        public GameObject obstacle;
        public CopyConfig m_CopyData;
    }
}

namespace LuaFramework
{
    /// <summary>
    /// CopyManager's loading steps (m_loadingStep, run in this order by Update) and the LevelManager
    /// step that ends the loading screen (the step Finish's SetToProgress passes).
    /// </summary>
    public enum SceneLoadingStep
    {
        PreloadCopyMap = 1, InitCopyMap, PreloadItem, UpdateRes, UpdateMonster, InitField, Finish,
        UnDoLoading = 2,
    }

    /// <summary>Kind (nType) of a copy map node's event.</summary>
    public enum CopyState
    {
        StartBattle = 1, StartDefend, Countdown, Answer, BeginValour, EndValour, StartValour, SuperValour,
        EndShijian, StartShijian, Touzi, ForceTeleport, NodeNPC, NodeInspect, NodeEndTrigger, EndBattle,
        Bounty, GuildBoss, GuildPVP,
    }

    /// <summary>How a copy map object's model is shown.</summary>
    public enum CopyModelType
    {
        NoShow, Humanoid, Building, Effect,
    }

    public enum NodeType
    {
        Monster = 1,
    }
}
