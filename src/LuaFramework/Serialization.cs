/*
 * Wraps lists and dictionaries in fields of serializable classes so Unity's serializer can write
 * them. The dictionary form copies keys and values into two parallel lists before serializing and
 * rebuilds the dictionary from them afterwards.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using UnityEngine;

namespace LuaFramework
{
    [Serializable]
    public class Serialization<T>
    {
        [SerializeField]
        List<T> target;
        public Serialization(List<T> target)
        { this.target = target; }
        public List<T> ToList()
        {
            return target;
        }
    }

    [Serializable]
    public class Serialization<TKey, TValue> : ISerializationCallbackReceiver
    {
        [SerializeField]
        List<TKey> keys;
        [SerializeField]
        List<TValue> values;

        Dictionary<TKey, TValue> target;
        public Serialization(Dictionary<TKey, TValue> target)
        {
            this.target = target;
        }

        public Dictionary<TKey, TValue> ToDictionary()
        {
            return target;
        }

        public void OnBeforeSerialize()
        {
            // Both lists come from the same dictionary, whose Keys and Values enumerate in
            // matching order, so keys[i] pairs with values[i].
            keys = new List<TKey>(target.Keys);
            values = new List<TValue>(target.Values);
        }

        public void OnAfterDeserialize()
        {
            // Extra entries in the longer list are dropped; 3 keys and 2 values restore 2 pairs. A
            // repeated key makes Add throw.
            var count = Math.Min(keys.Count, values.Count);
            target = new Dictionary<TKey, TValue>(count);
            for (var i = 0; i < count; ++i)
            {
                target.Add(keys[i], values[i]);
            }
        }
    }
}
