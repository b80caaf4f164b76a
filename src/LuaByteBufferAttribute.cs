/*
 * A sealed marker attribute with no members; with no AttributeUsage given, it may be placed on any
 * target.
 */
using System;
public sealed class LuaByteBufferAttribute : Attribute
{
    public LuaByteBufferAttribute()
    {

    }
}
