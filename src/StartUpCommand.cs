using LuaFramework;

/// <summary>
/// Adds the managers the game starts with. LuaManager comes first: GameManager's Awake starts the
/// Lua VM through it, so GameManager is added last.
/// </summary>
public class StartUpCommand : ControllerCommand {
    public override void Execute(IMessage message) {
        AppFacade.Instance.AddManager<LuaManager>(ManagerName.Lua);
        AppFacade.Instance.AddManager<ObjectPoolManager>(ManagerName.ObjectPool);
        AppFacade.Instance.AddManager<AlarmClockManager>(ManagerName.AlarmClock);
        AppFacade.Instance.AddManager<VideoManager>(ManagerName.Video);
        AppFacade.Instance.AddManager<DelegateDisposeManager>(ManagerName.DelegateDispose);
        AppFacade.Instance.AddManager<SoundManager>(ManagerName.Sound);
        // The sound controller copies the settings above and must hear the first scene's onSceneInitFinish.
        _ = SoundController.Instance;
        AppFacade.Instance.AddManager<GameManager>(ManagerName.Game);
    }
}
