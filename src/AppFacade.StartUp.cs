/// <summary>
/// StartUp runs the StartUp command once: it adds the Lua and game managers.
/// </summary>
public partial class AppFacade {
    protected override void InitFramework() {
        base.InitFramework();
        RegisterCommand(NotiConst.START_UP, typeof(StartUpCommand));
    }

    public void StartUp() {
        SendMessageCommand(NotiConst.START_UP);
        RemoveCommand(NotiConst.START_UP);
    }
}
