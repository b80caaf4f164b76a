public partial class CorpsEffectController
{
    // Set on the effect prefab: the bone it is placed at, and its lifetime in seconds (0: it stays).
    public string mBoneStr = string.Empty;
    public float mDestoryTime;
}
