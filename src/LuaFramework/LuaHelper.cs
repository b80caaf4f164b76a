namespace LuaFramework {
    /// <summary>
    /// Managers looked up by their registered names, for code that has no manager reference.
    /// </summary>
    public static class LuaHelper {
        public static SoundManager GetSoundManager() {
            return AppFacade.Instance.GetManager<SoundManager>(ManagerName.Sound);
        }

        public static SlgObjectManager GetSlgObjectManager() {
            return AppFacade.Instance.GetManager<SlgObjectManager>(ManagerName.SlgObjManager);
        }
    }
}
