/// <summary>
/// The game's facade: one instance holding the managers and commands.
/// </summary>
public partial class AppFacade : Facade {
    private static AppFacade s_instance;

    public static AppFacade Instance {
        get {
            if (s_instance == null) {
                s_instance = new AppFacade();
            }
            return s_instance;
        }
    }
}
