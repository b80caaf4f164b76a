/*
 * Battle report records: per-skill damage, healing and use counts, plus unit and troop entries
 * held as plain fields.
 */
using System;
using System.Collections.Generic;
public class Reports_Skills
{
    public UInt32 _tid;
    public int _sid;
    public string _name;
    public int _harmValue;
    public int _cureValue;
    public int _useCount;
    public int _useSkillCount;
    public Reports_Skills(UInt32 nTid, int nSid, string nName, int nHarmValue, int nCureValue)
    {
        _tid = nTid;
        _sid = nSid;
        _name = nName;
        _harmValue = nHarmValue;
        _cureValue = nCureValue;
        _useCount = 0;
        _useSkillCount = 0;
    }
    /// <summary>
    /// Adds only negative harm offsets and positive cure offsets, so here _harmValue never rises
    /// and _cureValue never falls, while _useCount goes up on every call. From harm 100 and cure 0,
    /// UpdateInfo(-30, 20) gives harm 70 and cure 20; UpdateInfo(10, -5) then changes neither value
    /// but still counts a use.
    /// </summary>
    public void UpdateInfo(int offsetHarmValue, int offsetCureValue)
    {
        if (offsetHarmValue < 0)
        {
            _harmValue += offsetHarmValue;
        }
        if (offsetCureValue > 0)
        {
            _cureValue += offsetCureValue;
        }
        _useCount += 1;
    }

    public void UpdateUseSkillCount()
    {
        _useSkillCount += 1;
    }
}
public class Report_Unit
{
    public int _camp;
    public int _modeid;
    public float _ratio;
    public int _serverId;
    public int _curHp;
    public int _place;
}

public class Report_Troop
{
    public UInt32 _tid;
    public int _camp;
    public int _corpsid;
    public int _cid;
    public bool _cidStatus;
    public bool _destruction;
    public bool _destructionStatus;
    public List<Report_Unit> soldierList;
    /// <summary>
    /// Returns the stored list itself rather than a copy, or null if it was never assigned.
    /// </summary>
    public List<Report_Unit> getSoldierList()
    {
        return soldierList;
    }
}
