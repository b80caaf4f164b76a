/*
 * Moves work from any thread onto Unity's main thread and runs background jobs under a cap on how
 * many run at once. Callers queue actions with QueueOnMainThread. Each frame, Update moves the
 * pending actions out under a lock and runs them. It then runs any delayed items whose due time
 * has passed. RunAsync waits until fewer than maxThreads jobs are running, then hands the action
 * to the thread pool; RunAction lowers the count when the job ends.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Linq;
using UnityEngine;
public partial class LoomManager : Manager
{
    /// <summary>
    /// Copy of Time.time taken at the start of each Update, marked volatile so threads reading it
    /// in QueueOnMainThread see the main thread's latest write.
    /// </summary>
    private volatile float _frameTime;
    public LoomManager()
    {
        // RunAsync blocks its caller while this many jobs are already running.
        maxThreads = 8;
        _actions = new List<Action>();
        _delayed = new List<DelayedQueueItem>();
        _currentDelayed = new List<DelayedQueueItem>();
        _currentActions = new List<Action>();
    }
    /**
	* 多线程调用
	*/
    public  void QueueOnMainThread(Action action)
    {
        QueueOnMainThread(action, 0);
    }
    public  void QueueOnMainThread(Action action, float time)
    {
        // A nonzero delay goes to the timed list, due at the last frame's Time.time plus the delay. Zero runs on
        // the next Update.
        if (time != 0)
        {
            lock (_delayed)
            {
                // Example: a delay of 2 queued when the last frame began at 10.0 is due at 12.0
                // and runs in the first Update whose Time.time is at least 12.0.
                _delayed.Add(new DelayedQueueItem { time = _frameTime + time, action = action });
            }
        }
        else
        {
            lock (_actions)
            {
                _actions.Add(action);
            }
        }
    }

    /**
	* 多线程异步执行到一个地方
	*/
    public Thread RunAsync(Action a)
    {
        // Polls once per millisecond, so the calling thread stalls until a slot frees.
        while (numThreads >= maxThreads)
        {
            Thread.Sleep(1);
        }
        Interlocked.Increment(ref numThreads);
        ThreadPool.QueueUserWorkItem(RunAction, a);
        return null;
    }

    private void RunAction(object action)
    {
        try
        {
            ((Action)action)();
        }
        catch
        {
        }
        finally
        {
            // Decrementing in finally frees the slot even when the action throws.
            Interlocked.Decrement(ref numThreads);
        }
    }
    /**
	* 主线程
	*/
    void Update()
    {
        _frameTime = Time.time;
        lock (_actions)
        {
            // Pending actions are copied out and the shared list is cleared inside the lock, so
            // they run outside it; an action queued while these run lands in _actions and waits
            // for the next frame.
            _currentActions.Clear();
            _currentActions.AddRange(_actions);
            _actions.Clear();
        }
        foreach (var a in _currentActions)
        {
            try
            {
                a();
            }
            catch (Exception e)
            {
                // Each action is guarded on its own, so one exception does not stop the rest of
                // the frame's actions.
                Debug.LogException(e);
            }
        }
        lock (_delayed)
        {
            _currentDelayed.Clear();
            // Due items are collected first and removed afterwards, because _delayed cannot be
            // changed while Where is still enumerating it.
            _currentDelayed.AddRange(_delayed.Where(d => d.time <= Time.time));
            foreach (var item in _currentDelayed)
                _delayed.Remove(item);
        }
        foreach (var delayed in _currentDelayed)
        {
            try
            {
                delayed.action();
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
        }
    }
}
