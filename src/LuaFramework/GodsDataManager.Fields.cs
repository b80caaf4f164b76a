/*
 * Holds GodsDataManager's GodData by int key, a list of ints, and one GodSkillData.
 */
using System.Collections.Generic;

namespace LuaFramework
{
    public partial class GodsDataManager
    {
        private Dictionary<int, GodData> _godsData;//武将
        private List<int> _skillsList;//战法
        private GodSkillData m_GodSkillData;
    }
}
