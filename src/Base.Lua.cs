using LuaFramework;

public partial class Base {
    private LuaManager m_luaMgr;

    /// <summary>
    /// The Lua manager the facade holds under ManagerName.Lua.
    /// </summary>
    protected LuaManager LuaManager {
        get {
            if (m_luaMgr == null) {
                m_luaMgr = AppFacade.Instance.GetManager<LuaManager>(ManagerName.Lua);
            }
            return m_luaMgr;
        }
    }
}
