/*
 * Declares plain data holders that pair a prefab name and path with count fields.
 * PreAntionEventInfo also carries a camp value, and PermanenPrefabInfo declares no members.
 */
using ResManager;
namespace LuaFramework
{
    public class PreAntionEventInfo
    {
        public string _modeName;
        public string _modePath;
        public int _count;
        public int _maxCount;
        public int _initCount;
        public int _camp;
    }


    public class PermanenPrefabInfo
    {
    }


    public class BattlePrefabResInfo
    {
        public string _modeName;
        public string _modePath;
        public int _count = 0;
        public int _maxCount = 0;
        public int _countFlag = 0;
    }
}
