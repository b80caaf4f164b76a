/*
 * Stores one soldier record: its id, owner and base id, eight active skill slots, three passive
 * skills and four stats. Every property only reads or writes its field; the empty constructor sets
 * nothing, so ints start at 0 and strings at null.
 */
namespace LuaFramework
{
    /// <summary>
    /// 战士数据
    /// </summary>
    public class SoldierData
    {

        private int _SoldierId;
        private int _OwnerId;
        private int _BaseId;
        /// <summary>
        /// Skill_1 to Skill_8 are separate ints with no index accessor, unlike CorpsData's
        /// GetSkillLv, so reaching them by number needs a switch on each name.
        /// </summary>
        private int _Skill_1;
        private int _Skill_2;
        private int _Skill_3;
        private int _Skill_4;
        private int _Skill_5;
        private int _Skill_6;
        private int _Skill_7;
        private int _Skill_8;
        private int _PassivitySkill_1;
        private int _PassivitySkill_2;
        /// <summary>
        /// Unlike the first two passive skills, the third is a string, so it defaults to null
        /// rather than 0 and is never converted here.
        /// </summary>
        private string _PassivitySkill_3;
        /// <summary>
        /// Hp, Atk, Mp and Def are held as strings and this class does no parsing, so numeric use
        /// needs conversion by the caller, and an unset stat reads as null.
        /// </summary>
        private string _Hp;
        private string _Atk;
        private string _Mp;
        private string _Def;

        /// <summary>
        /// Sets nothing, leaving every field at its default.
        /// </summary>
        public SoldierData()
        { 
        }

        public int SoldierId
        {
            get { return _SoldierId; }
            set { _SoldierId = value; }
        }

        public int OwnerId
        {
            get { return _OwnerId; }
            set { _OwnerId = value; }
        }

        public int BaseId
        {
            get { return _BaseId; }
            set { _BaseId = value; }
        }

        public int Skill_1
        {
            get { return _Skill_1; }
            set { _Skill_1 = value; }
        }

        public int Skill_2
        {
            get { return _Skill_2; }
            set { _Skill_2 = value; }
        }

        public int Skill_3
        {
            get { return _Skill_3; }
            set { _Skill_3 = value; }
        }
        public int Skill_4
        {
            get { return _Skill_4; }
            set { _Skill_4 = value; }
        }
        public int Skill_5
        {
            get { return _Skill_5; }
            set { _Skill_5 = value; }
        }
        public int Skill_6
        {
            get { return _Skill_6; }
            set { _Skill_6 = value; }
        }
        public int Skill_7
        {
            get { return _Skill_7; }
            set { _Skill_7 = value; }
        }
        public int Skill_8
        {
            get { return _Skill_8; }
            set { _Skill_8 = value; }
        }
        public int PassivitySkill_1
        {
            get { return _PassivitySkill_1; }
            set { _PassivitySkill_1 = value; }
        }
        public int PassivitySkill_2
        {
            get { return _PassivitySkill_2; }
            set { _PassivitySkill_2 = value; }
        }
        public string PassivitySkill_3
        {
            get { return _PassivitySkill_3; }
            set { _PassivitySkill_3 = value; }
        }
        public string Hp
        {
            get { return _Hp; }
            set { _Hp = value; }
        }
        public string Atk
        {
            get { return _Atk; }
            set { _Atk = value; }
        }
        public string Mp
        {
            get { return _Mp; }
            set { _Mp = value; }
        }
        public string Def
        {
            get { return _Def; }
            set { _Def = value; }
        }
                
    }
}
