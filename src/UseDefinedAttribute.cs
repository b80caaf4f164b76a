/*
 * An unsealed marker attribute with no members; with no AttributeUsage given, it may be placed on
 * any target.
 */
using System;
public class UseDefinedAttribute : Attribute
{
    public UseDefinedAttribute()
    {
    }
}
