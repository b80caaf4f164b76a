using System.Collections.Generic;
using LuaFramework;

public partial class AlarmClockManager
{
    // Whole server seconds, and the part of the next second already passed.
    private int m_time;
    private double m_elapse;
    private float m_lastCalcTime;
    private bool m_bStart;
    // Set while the alarms of a tick are checked; adds and removes then wait in m_waitAddDic / m_waitRemoveList.
    private bool m_bCalc;
    private Dictionary<string, AlarmClockItem> m_acDic = new Dictionary<string, AlarmClockItem>();
    private Dictionary<string, AlarmClockItem> m_waitAddDic = new Dictionary<string, AlarmClockItem>();
    private List<string> m_waitRemoveList = new List<string>();

    /// <summary>
    /// The manager StartUpCommand adds under ManagerName.AlarmClock, reached from Lua as the battle managers' Instance is.
    /// </summary>
    public static AlarmClockManager Instance
    {
        get { return AppFacade.Instance.GetManager<AlarmClockManager>(ManagerName.AlarmClock); }
    }
}
