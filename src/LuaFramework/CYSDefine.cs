namespace LuaFramework
{
    /// <summary>
    /// Constants shared with the Lua side.
    /// </summary>
    public class CYSDefine
    {
        /// <summary>
        /// Item (outfit) type, BaseDataInfo.nType; the same numbers as the Lua outfit types.
        /// </summary>
        public enum LUA_OUTFIT_TPYE
        {
            OUTFIT_TPYE_MONEY = 1,      //货币
            OUTFIT_TPYE_MATERIAL = 2,   //材料
        }
    }
}
