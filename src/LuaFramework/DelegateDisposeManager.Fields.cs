/*
 * Declares DelegateDisposeManager's one field, a list of delegates.
 */
using System;
using System.Collections.Generic;

namespace LuaFramework
{
	public partial class DelegateDisposeManager
	{
		private List<Delegate> m_delayDisposeList;
	}
}
