using System;
using LuaInterface;

/// <summary>
/// Registers every C# class wrapped for Lua with a state, base classes before derived ones.
/// </summary>
public static class LuaBinder
{
	public static void Bind(LuaState L)
	{
		SceneNameWrap.Register(L);
		Torrenex_DeviceTypeWrap.Register(L);
		Mina_MinaClientWrap.Register(L);
	}
}
