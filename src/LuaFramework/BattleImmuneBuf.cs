/*
 * Plain record of one buff immunity: key, buff type, level, category, current and sustain times,
 * and an update type.
 */
namespace LuaFramework
{
    public class BattleImmuneBuf
    {
        public string _key;
        public int _sbuffType;
        public int _sbuffLev;
        public int _sbuffCategory;
        public float _curTime;
        public float _sustainTime;
        public int _updateType;
    }
}
