namespace LuaFramework
{
    /// <summary>
    /// The player's sound settings (music and effects on/off and volume), kept by the facade under
    /// ManagerName.Sound; SoundController copies them when it starts.
    /// </summary>
    public class SoundManager : Manager
    {
        public bool BgIsOpen = true;
        public float BgVolume = 1f;
        public bool EffectIsOpen = true;
        public float EffectVolume = 1f;
    }
}
