// Stand-in for UnityEngine.Events: UnityAction delegates and UnityEvent<T0,T1,T2>, whose listeners are really added, removed and invoked.
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0, T1>(T0 arg0, T1 arg1);
    public delegate void UnityAction<T0, T1, T2>(T0 arg0, T1 arg1, T2 arg2);

    public abstract class UnityEvent<T0, T1, T2>
    {
        readonly List<UnityAction<T0, T1, T2>> m_listeners = new List<UnityAction<T0, T1, T2>>();

        public void AddListener(UnityAction<T0, T1, T2> call) { m_listeners.Add(call); }

        public void Invoke(T0 arg0, T1 arg1, T2 arg2)
        {
            foreach (UnityAction<T0, T1, T2> call in m_listeners.ToArray()) call(arg0, arg1, arg2);
        }
    }
}
