/// <summary>
/// Scenes by build index, in the order SceneNameWrap lists them (Battle = 1 is the battle mode id,
/// Build = 4 the main city).
/// </summary>
public enum SceneName
{
    Main,
    Battle,
    GameCopy,
    Login,
    Build,
    DownloadByStep,
}
