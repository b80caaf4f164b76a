/*
 * A method-only attribute; its constructor takes a Type but stores nothing; GameVoice tags its
 * native callbacks with it.
 */
using System;

[AttributeUsage(AttributeTargets.Method)]
public sealed class MonoPInvokeCallbackAttribute : Attribute
{
    public MonoPInvokeCallbackAttribute(Type type) { }
}
