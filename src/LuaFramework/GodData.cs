/*
 * Holds four integers: main skill level, god id, skill and passive skill. The constructor writes 0
 * to each, the same as their default, and every property only reads or writes its field without
 * any checks.
 */
namespace LuaFramework {
    /// <summary>
    /// 神王数据
    /// </summary>
    public class GodData {
        private int _mainSkillLv;
        private int _godId;
        private int _skill;
        private int _passiveSkill;
        public GodData() {
            this._mainSkillLv = 0;
            this._godId = 0;
            this._skill = 0;
            this._passiveSkill = 0;
        }

        public int MainSkillLv {
            get { return _mainSkillLv; }
            set { _mainSkillLv = value; }
        }
        public int GodId
        {
            get { return _godId; }
            set { _godId = value; }
        }
        /// <summary>
        /// 技能
        /// </summary>
        public int Skill
        {
            get { return _skill; }
            set { _skill = value; }
        }
        /// <summary>
        /// 被动技能
        /// </summary>
        public int passiveSkill
        {
            get { return this._passiveSkill; }
            set { this._passiveSkill = value; }
        }
    }
}
