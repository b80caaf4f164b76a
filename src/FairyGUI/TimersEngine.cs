/*
 * Drives FairyGUI's shared timers by calling Timers.inst.Update once per frame.
 */
using UnityEngine;

namespace FairyGUI
{
	internal class TimersEngine : MonoBehaviour
	{
		void Update()
		{
			Timers.inst.Update();
		}
	}
}
