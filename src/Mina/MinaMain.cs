using UnityEngine;

namespace Mina
{
	/// <summary>
	/// Scene-side host of the Mina client: creates it, and runs the events it fires from its socket
	/// threads on the main thread, once per frame.
	/// </summary>
	public class MinaMain : MonoBehaviour
	{
		public MinaClient gameapp = null;

		public virtual void initMinaClient()
		{
			gameapp = new MinaClient();
		}

		protected virtual void Update()
		{
			Event.processOutEvents();
		}

		protected virtual void OnDestroy()
		{
			if (gameapp != null)
			{
				gameapp.destroy();
				gameapp = null;
			}
		}
	}
}
