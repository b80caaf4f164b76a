/*
 * Times a named section between start and end, and logs a warning through Dbg when the elapsed
 * Milliseconds component reaches 100.
 */
using System;
using UnityEngine;

namespace Mina
{
	// KBE性能统计
	public class Profile
	{
		DateTime startTime;
		string _name = string.Empty;
		
		public Profile(string name)
		{
			_name = name;
		}
			
		~Profile()
		{
		}

		public void start()
		{
			startTime = DateTime.Now;
		}
			
		public void end()
		{
			TimeSpan ts = (DateTime.Now - startTime);
			if (ts.Milliseconds >= 100)
				Dbg.WARNING_MSG("Profile::profile(): '" + _name + "' took " + ts.Milliseconds + " ms");
		}
	};
}
