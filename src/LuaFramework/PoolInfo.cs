namespace LuaFramework
{
    /// <summary>
    /// Marked Serializable so Unity can serialize it as a field.
    /// </summary>
    [System.Serializable]
    public class PoolInfo
    {
        public string poolName;//poolName  (string)
        public int poolSize;//poolSize  (int)
        public bool fixedSize;//fixedSize (bool)
    }
}
