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

		// A host that is gone stops its client and stops listening (its subclass registers in Start).
		protected virtual void OnDestroy()
		{
			Event.deregisterIn(this);
			Event.deregisterOut(this);
			if (gameapp != null)
			{
				gameapp.destroy();
				gameapp = null;
			}
		}
	}
}
