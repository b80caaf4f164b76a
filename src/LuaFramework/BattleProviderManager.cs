/*
 * Keeps at most one provider object per key type for a single CUnit. Each Register overload
 * creates or accepts an object, and if the object implements IBattleProvider it first receives the
 * unit through OnRegisterCUnit. If Init has already run, the provider also gets OnInitProvider
 * right away. Otherwise Init later calls OnInitProvider on every provider registered so far.
 * Update ticks every IBattleProvider on each call. Get<T> finds a provider only by the exact key
 * type it was registered under.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
namespace LuaFramework
{
    /// <summary>
    /// 战斗逻辑单元提供者管理器
    /// </summary>
    public partial class BattleProviderManager
    {
        /// <summary>
        /// Values need not implement IBattleProvider. Only those that do receive the lifecycle
        /// callbacks; the rest are simply stored and returned by Get.
        /// </summary>
        private Dictionary<Type, object> m_providers;
        /// <summary>
        /// Stays false until Init runs. It decides whether a later registration gets OnInitProvider
        /// immediately.
        /// </summary>
        private bool inited;
        public BattleProviderManager(CUnit _unit)
        {
            m_unit = _unit;
            inited = false;
            m_providers = new Dictionary<Type, object>();
        }

        public void Init()
        {
            // Repeated Init calls do nothing, so no provider is initialised twice through this
            // method.
            if (inited)
            {
                return;
            }
            // Providers must not Register or Unregister from inside OnInitProvider here or from
            // inside UpdateProvider in Update. Changing a Dictionary while it is being enumerated
            // throws InvalidOperationException.
            foreach (KeyValuePair<Type, object> kv in m_providers)
            {
                IBattleProvider provider = kv.Value as IBattleProvider;
                if (provider != null)
                {
                    provider.OnInitProvider();
                }
            }

            inited = true;
        }
        public void Register(object obj)
        {
            if (obj == null)
            {
                return;
            }
            // The key is the runtime class. An object registered here is found only by Get with
            // that concrete class, not by a base class or an interface.
            Type type = obj.GetType();
            // A second registration for an existing key is ignored, and the first instance is
            // kept.
            if (!m_providers.ContainsKey(type))
            {
                var provider = obj as IBattleProvider;
                if (provider != null)
                {
                    // OnRegisterCUnit runs before OnInitProvider, so initialisation can rely on
                    // the unit already being set.
                    provider.OnRegisterCUnit(m_unit);
                    if (inited)
                    {
                        provider.OnInitProvider();
                    }
                }
                m_providers.Add(type, obj);
            }
        }
        public void Register<T>(params object[] userParams)
        {
            Type type = typeof(T);
            if (!m_providers.ContainsKey(type))
            {
                object obj = null;
                // Calling Register<T>() with no arguments passes an empty array, not null. That
                // goes to the else branch, where an empty argument list still selects the
                // parameterless constructor.
                if (userParams == null)
                {
                    obj = Activator.CreateInstance(type);
                }
                else
                {
                    obj = Activator.CreateInstance(type, userParams);
                }
                var provider = obj as IBattleProvider;
                if (provider != null)
                {
                    provider.OnRegisterCUnit(m_unit);
                    if (inited)
                    {
                        provider.OnInitProvider();
                    }
                }
                m_providers.Add(type, obj);
            }
        }
        public void Register<T, TImpl>()
        {
            Type type = typeof(T);
            if (!m_providers.ContainsKey(type))
            {
                // The key is T but the instance is TImpl. For example, Register<IFoo, Foo>() is
                // later read with Get<IFoo>(). TImpl needs a public parameterless constructor, and
                // Get casts the instance to T.
                var o = Activator.CreateInstance<TImpl>();
                var provider = o as IBattleProvider;
                if (provider != null)
                {
                    provider.OnRegisterCUnit(m_unit);
                    if (inited)
                    {
                        provider.OnInitProvider();
                    }
                }
                m_providers.Add(type, o);
            }
        }
        /// <summary>
        /// The provider is removed without any callback.
        /// </summary>
        public void Unregister<T>()
        {
            Type type = typeof(T);
            if (m_providers.ContainsKey(type))
            {
                m_providers.Remove(type);
            }
        }
        public T Get<T>()
        {
            Type type = typeof(T);
            // A missing type is logged as an error and returns default(T), which is null for
            // reference types.
            if (!m_providers.ContainsKey(type))
            {
                Debug.LogError("using unregister provider! type: "+type.ToString());
                return default(T);
            }
            object provider = null;
            m_providers.TryGetValue(type, out provider);
            return (T)provider;
        }

        public void Update()
        {
            foreach (KeyValuePair<Type, object> kv in m_providers)
            {
                IBattleProvider provider = kv.Value as IBattleProvider;
                if (provider != null)
                {
                    provider.UpdateProvider();
                }
            }
        }
    }

}
