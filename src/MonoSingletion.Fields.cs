/*
 * Statics are per closed generic type, so each MonoSingletion<X> keeps its own root and instance.
 */
using UnityEngine;

public abstract partial class MonoSingletion<T>
{
    private static GameObject monoSingletionRoot;
    private static T instance;
}
