public partial class DebugManager : Manager
{

	public DebugManager()
		:base()
	{
		// Assigned after base() runs, so instances start with 0.5.
		updateInterval = 0.5F;
	}
}
