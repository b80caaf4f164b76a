/*
 * Holds a skill's base id, name and description with no logic. The empty constructor sets nothing,
 * so Name and Des stay null, not empty strings, until assigned.
 */
namespace LuaFramework
{
    /// <summary>
    /// 战士技能数据
    /// </summary>
    public class CorpsSkillData
    {
        private int _BaseId;
        private string _Name;
        private string _Des;

        public CorpsSkillData()
        {

        }

        public int BaseId
        {
            get { return this._BaseId; }
            set { this._BaseId = value; }
        }
        public string Name
        {
            get { return this._Name; }
            set { this._Name = value; }
        }
        public string Des
        {
            get { return this._Des; }
            set { this._Des = value; }
        }
        
    }
}
