/*
 * Holds a skill name, description and cooldown, all starting as empty strings and 0 rather than
 * null.
 */
namespace LuaFramework {
    /// <summary>
    /// 神技能数据
    /// </summary>
    public class GodSkillData {
        private string _name;
        private string _des;
        private int _cd;
        public GodSkillData() {
            this._name = string.Empty;
            this._des = string.Empty;
            this._cd = 0;
        }

        public string Name {
            get { return this._name; }
            set { this._name = value; }
        }
        public string Des
        {
            get { return this._des; }
            set { this._des = value; }
        }
        public int CD
        {
            get { return this._cd; }
            set { this._cd = value; }
        }

        /// <summary>
        /// Writes the same values as the constructor, returning an existing instance to its
        /// just-built state without creating a new one.
        /// </summary>
        public void Init() {
            this._name = string.Empty;
            this._des = string.Empty;
            this._cd = 0;
        }
    }
}
