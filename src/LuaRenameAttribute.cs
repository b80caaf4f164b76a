/*
 * A method-only attribute whose single public Name field is set as a named argument.
 */
using System;

[AttributeUsage(AttributeTargets.Method)]
public sealed class LuaRenameAttribute : Attribute
{
    public string Name;
    public LuaRenameAttribute()
    {
    }
}
