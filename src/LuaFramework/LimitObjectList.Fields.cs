namespace LuaFramework {
    public partial class LimitObjectList {
        /// <summary>
        /// Both collections start null; nothing here creates them.
        /// </summary>
        public System.Collections.Generic.Dictionary<int, UnityEngine.GameObject> generatePool;//slot index -> loaded object
        public System.Collections.Generic.List<UnityEngine.GameObject> disposeList;//objects waiting to be destroyed
    }
}
