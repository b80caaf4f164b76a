namespace LuaFramework
{
    internal partial struct EmbattleStruct
    {
        /// <summary>Resets the formation entry to empty before it is read from the config table.</summary>
        public void clear()
        {
            _eid = 0;
            _count = 0;
            _maxCount = 0;
            _row = 0;
            _col = 0;
            _space = 0f;
            _valueList = null;
        }
    }
}
