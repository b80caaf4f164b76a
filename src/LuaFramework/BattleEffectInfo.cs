/*
 * Plain data record for one battle effect: key, mode, path, bind value, delay, timer and enabled
 * flag.
 */
namespace LuaFramework
{
    public class BattleEffectInfo
    {
        public string _effectKey;
        public string _effectMode;
        public string _effectPath;
        public int _effectBind;
        public float _delay;
        public int _buffSbuffCategory;
        public float _curTime;
        public bool _enable;
    }
}
