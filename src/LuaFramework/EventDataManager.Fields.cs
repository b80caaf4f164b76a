/*
 * Holds EventDataManager's one table, EventDatas looked up by int.
 */
using System.Collections.Generic;

namespace LuaFramework
{
    public partial class EventDataManager
    {
        private Dictionary<int, EventDatas> m_EventData;//事件ID -> 事件
    }
}
