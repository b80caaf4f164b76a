using System.Collections.Generic;
using UnityEngine;

// The stage-placement API that CunitBase.init's stage block reads (LF/CunitBase.cs, the
// "Stage config" part). Nothing in this project fills stage data, so each lookup finds no entry
// and the block keeps the unit's defaults.

/// <summary>Placement and modifiers of one unit template on a stage.</summary>
public class LBStage
{
    public float mCureMod;
    public float mGreatMod;
    public float mHiddenMod;
    public bool iHiddenOpen;
    public int m_reject;
    public int _war_attr_max_and_min;
    public int Camp;
    public int type;
    public int solider_type;
    public float pos_x;
    public float pos_z;
    public int _place_Type;
    public int physical;
    public int magic;
    public int def;
    public int mdef;
    /// <summary>'|'-separated aura skill ids, or null.</summary>
    public string aura_id;
    public int support_unit;
    public int boss_troop;
    public int place_id;
}

/// <summary>Art data of an aura skill: the buff whose damage offset it adds ("" for none).</summary>
public class LBSkillArtData
{
    public string buffId = "";
}

/// <summary>Stage entries by unit template id and aura art data by skill id.</summary>
public class LBManager
{
    public readonly Dictionary<uint, LBStage> stages = new Dictionary<uint, LBStage>();
    public readonly Dictionary<int, LBSkillArtData> skillArtData = new Dictionary<int, LBSkillArtData>();

    public LBStage GetLBStage(uint tid)
    {
        LBStage stage;
        return stages.TryGetValue(tid, out stage) ? stage : null;
    }

    public LBSkillArtData GetskillArtData(int skillId)
    {
        LBSkillArtData data;
        return skillArtData.TryGetValue(skillId, out data) ? data : null;
    }
}

/// <summary>Place ids of unit templates assigned by the battle (0: none).</summary>
public class tzBattleMgr
{
    public static readonly tzBattleMgr instance = new tzBattleMgr();
    public readonly Dictionary<uint, int> unitPlaceIds = new Dictionary<uint, int>();

    public int get_unit_placeId(uint tid)
    {
        int placeId;
        return unitPlaceIds.TryGetValue(tid, out placeId) ? placeId : 0;
    }
}

/// <summary>Terrain height and the places switched off on the current level.</summary>
public class LevelLogic
{
    public static readonly LevelLogic instance = new LevelLogic();
    public readonly HashSet<int> inactivePlaces = new HashSet<int>();

    /// <summary>Ground height at a point; the battlefield ground is the plane y = groundHeight.</summary>
    public float groundHeight;

    public float GetHightByPos(Vector3 pos)
    {
        return groundHeight;
    }

    public bool getActivateStatus(int placeId)
    {
        return !inactivePlaces.Contains(placeId);
    }
}

/// <summary>Named by CunitBase's `using CString` alias; nothing else uses it.</summary>
public class CString
{
}
