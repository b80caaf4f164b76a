/*
 * Routes events by an integer id and then by the EventArgs subtype. Listeners added for the same
 * id and type are merged into one multicast delegate, and Send invokes that delegate
 * synchronously. Ids and types must match exactly between AddListener and Send. The only instance
 * is the static Instance.
 */
using System;
using System.Collections.Generic;
public class NetMessageEvent : EventArgs
{
    public int m_Id;
    public int m_Retcode;
    public object m_Obj;
}




/// <summary>
/// 事件类
/// </summary>
public class EventManager
{
    public delegate void EventDelegate<T>(T e) where T : EventArgs;

    /// <summary>
    /// The first key is the event id and the second is the argument type. One id can therefore hold
    /// separate listener chains for NetMessageEvent and for another EventArgs type, and each chain
    /// is reached only through its own T.
    /// </summary>
    private readonly Dictionary<int, Dictionary<Type, Delegate>> _EventDict = new Dictionary<int, Dictionary<Type, Delegate>>();

    /// <summary>
    /// The constructor is private, so Instance is the only EventManager.
    /// </summary>
    private EventManager()
    {
    }

    // 单子设计模式
    public static readonly EventManager Instance = new EventManager();

    /// <summary>
    /// 根据事件id获取分支委托集合
    /// 返回 null为没订阅过
    /// </summary>
    /// <param name="eventId"></param>
    /// <returns></returns>
    private Dictionary<Type, Delegate> getDictionaryByEventId(int eventId)
    {
        return _EventDict.ContainsKey(eventId) ? _EventDict[eventId] : null;
    }

    /// <summary>
    /// 添加事件监听
    /// </summary>
    /// <param name="eventId"></param>
    /// <param name="listener"></param>
    public void AddListener<T>(int eventId, EventDelegate<T> listener) where T : EventArgs
    {
        var delegateDictionary = getDictionaryByEventId(eventId);
        if (delegateDictionary == null)
        {
            delegateDictionary = new Dictionary<Type, Delegate>();
            _EventDict[eventId] = delegateDictionary;
        }

        Delegate @delegate;
        if (delegateDictionary.TryGetValue(typeof(T), out @delegate))
        {
            // Delegate.Combine appends to the invocation list. Adding the same listener twice
            // makes it run twice per Send, in the order it was added.
            delegateDictionary[typeof(T)] = Delegate.Combine(@delegate, listener);
        }
        else
        {
            delegateDictionary[typeof(T)] = listener;
        }
    }

    /// <summary>
    /// 移除事件监听
    /// </summary>
    /// <param name="eventId"></param>
    /// <param name="listener"></param>
    public void RemoveListener<T>(int eventId, EventDelegate<T> listener) where T : EventArgs
    {
        var delegateDictionary = getDictionaryByEventId(eventId);
        if (delegateDictionary == null)
        {
            return;
        }

        Delegate @delegate;
        if (delegateDictionary.TryGetValue(typeof(T), out @delegate))
        {
            // Delegate.Remove drops the last matching occurrence and returns null when the list
            // becomes empty. In that case the type entry is deleted, but the outer id entry stays
            // as an empty dictionary.
            var currentDelegate = Delegate.Remove(@delegate, listener);

            if (currentDelegate == null)
            {
                delegateDictionary.Remove(typeof(T));
            }
            else
            {
                delegateDictionary[typeof(T)] = currentDelegate;
            }
        }
    }

    /// <summary>
    /// 事件派发
    /// </summary>
    /// <param name="eventId"></param>
    /// <param name="e"></param>
    public void Send<T>(int eventId, T e) where T : EventArgs
    {
        // A null argument throws here even when no listener is registered for the id.
        if (e == null)
        {
            throw new ArgumentNullException("e");
        }

        if (_EventDict.ContainsKey(eventId))
        {
            Dictionary<Type, Delegate> _dict = _EventDict[eventId];
            Delegate @delegate;
            if (_dict.TryGetValue(typeof(T), out @delegate))
            {
                // Each stored delegate was built only from EventDelegate<T> values for this same
                // T, so the cast succeeds whenever an entry exists.
                EventDelegate<T> @del = @delegate as EventDelegate<T>;
                if (del != null)
                {
                    del(e);
                }
            }
        }
    }
}
