using UnityEngine;

namespace Mina
{
	/// <summary>
	/// Log output of the Mina layer; messages below debugLevel are dropped.
	/// </summary>
	public class Dbg
	{
		public static DEBUGLEVEL debugLevel = DEBUGLEVEL.DEBUG;

		public static void WARNING_MSG(object s)
		{
			if (DEBUGLEVEL.WARNING >= debugLevel)
				Debug.LogWarning(s);
		}

		public static void ERROR_MSG(object s)
		{
			if (DEBUGLEVEL.ERROR >= debugLevel)
				Debug.LogError(s);
		}
	}
}
