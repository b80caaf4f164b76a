using LuaFramework;

/// <summary>
/// Adds the managers the game starts with. LuaManager comes before GameManager, whose Awake
/// starts the Lua VM through it.
/// </summary>
public class StartUpCommand : ControllerCommand {
    public override void Execute(IMessage message) {
        AppFacade.Instance.AddManager<LuaManager>(ManagerName.Lua);
        AppFacade.Instance.AddManager<ObjectPoolManager>(ManagerName.ObjectPool);
        AppFacade.Instance.AddManager<GameManager>(ManagerName.Game);
    }
}
