namespace LuaFramework
{
    public partial class BattleSkillInfo
    {
        /// <summary>_uidExtType values of a skill's extra effect on its target (after the UidExtType values).</summary>
        public enum TargetUidExtType
        {
            CONDITION_REFRESH_UNIT_BUFF = 15,
        }
    }
}
