/*
 * Gives the class a public parameterless constructor that does nothing.
 */
using UnityEngine;
using LuaFramework;
using System.Net.Sockets;
using LuaInterface;

public partial class LuaFramework_CunitBaseWrap
{
	public LuaFramework_CunitBaseWrap()
	{
	}
}
