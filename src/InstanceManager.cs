/// <summary>
/// Lazily resolves named managers on the AppFacade singleton: each property returns the manager
/// already registered under its key, and registers a new one only when that key is missing.
/// </summary>
public class InstanceManager
{
	public static LuaFramework.UrlManager Url
	{
		get
		{
			AppFacade instance = AppFacade.Instance;
			if(instance.ContainManager("Url"))
			{
				return instance.GetManager<LuaFramework.UrlManager>("Url");
			}
			return instance.AddManager<LuaFramework.UrlManager>("Url");
		}
	}

	public static LoomManager Loom
	{
		get
		{
			AppFacade instance = AppFacade.Instance;
			if (instance.ContainManager("Loom"))
			{
				return instance.GetManager<LoomManager>("Loom");
			}
			return instance.AddManager<LoomManager>("Loom");
		}
	}
}
