/*
 * Keeps a whole-second clock driven by real time and checks alarm items once per elapsed second.
 * SetStartTime seeds or resyncs the clock. Update feeds realtimeSinceStartup deltas to
 * UpdateByElapse, which carries the fraction in m_elapse and calls UpdatePerSecond once for each
 * whole second. While a second is processed, m_bCalc is set, so AddACTime and RemoveACItem queue
 * their changes in m_waitAddDic and m_waitRemoveList. UpdatePerSecond applies those queues
 * afterwards, so m_acDic is never changed while it is being enumerated.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public partial class AlarmClockManager : MonoBehaviour
{
    //作为模组之间统一的时钟驱动，需要统一时间，时间机制需要在一个帧开始的时间发生
    //1.做好同一时刻不同模组获取到的时间一致
    //2.做好同一时刻，同一个闹钟，针对不同模组的响应是一致的。

    public void SetStartTime(double startTime)
    {
        //m_elapse为上一次时间更新的帧离下一秒的距离，（前后相邻帧在最快速度下，需要测试小于1秒）
        //时间已经开始，再同步表现为上1秒未下发，直接下发了，因此需要计算一下原先流逝的时间，扣除掉。
        int curNum = (int)Math.Floor(startTime);
        // Splits the start time into whole seconds and a fraction, e.g. 100.75 gives 100 and 0.75.
        double curElapse = startTime - curNum;
        if (m_bStart)
        {
            m_elapse = 0;
            // Once running, a resync forward by less than 30 seconds is played through. With
            // m_time 100 and startTime 103.4, passTime is 3.4, giving three UpdatePerSecond calls
            // and a fraction of 0.4. A backward or larger jump just snaps the clock without
            // checking alarms.
            double passTime = startTime - m_time;
            if (passTime >= 0 && passTime < 30)
            {
                //部分手机时间同步不精准，不按照同步时间走
                UpdateByElapse(passTime);
            }
            else
            {
                m_time = curNum;
                m_elapse = curElapse;
            }
        }
        else
        {
            m_time = curNum;
            m_elapse = curElapse;
        }
        //时间刷新完，需要将当前时间后的计算加上，避免同一帧滞后一帧
        m_bStart = true;
        // Resets the frame baseline so the next Update does not count time from before the resync.
        m_lastCalcTime = Time.realtimeSinceStartup;
    }

    public double GetAccurateTime()
    {
        return m_time + m_elapse;
    }

    public int GetTime()
    {
        return m_time;
    }

    public void AddACTime(string acKey, AlarmClockItem acItem)
    {
        // Dropping any existing key first lets a re-add replace it instead of throwing on a
        // duplicate key.
        RemoveACItem(acKey);
        if (m_bCalc)
        {
            //作为外层的闹钟，优先级比较高，需要处理。(注意如果是当前帧就调连续2次，那后面不需要再出发)
            m_waitAddDic.Add(acKey, acItem);
        }
        else
        {
            m_acDic.Add(acKey, acItem);
        }
    }

    public void RemoveACItem(string acKey)
    {
        if (m_waitAddDic.ContainsKey(acKey))
        {
            m_waitAddDic.Remove(acKey);
        }
        if (m_acDic.ContainsKey(acKey))
        {
            if (m_bCalc)
            {
                m_waitRemoveList.Add(acKey);
            }
            else
            {
                m_acDic.Remove(acKey);
            }
        }
    }

    void Update()
    {
        if (!m_bStart)
        {
            return;
        }
        //避免Time.time可能会错乱
        float curTime = Time.realtimeSinceStartup;
        float pass = curTime - m_lastCalcTime;
        m_lastCalcTime = curTime;
        UpdateByElapse(pass);
    }

    private void UpdateByElapse(double elapse)
    {
        m_elapse += elapse;
        while (true)
        {
            if (m_elapse < 1)
            {
                break;
            }
            m_elapse -= 1;
            UpdatePerSecond();
        }
    }


    private void UpdatePerSecond()
    {
        //计算闹钟，需要标记，避免闹钟回调该函数，导致的重复计算
        m_bCalc = true;
        //将闹钟时间也放在Update里面来
        int newTime = m_time + 1;
        List<string> eventKeyList = new List<string>();
        foreach (var acKVT in m_acDic)
        {
            AlarmClockItem acItem = acKVT.Value;
            if (acItem.CheckIsDone(m_time, newTime))
            {
                eventKeyList.Add(acKVT.Key);
            }
        }
        m_time = newTime;

        //回调结果先处理，回调函数可能修改该数据
        for (int i = 0; i < eventKeyList.Count; ++i)
        {
            m_acDic.Remove(eventKeyList[i]);
        }
        eventKeyList.Clear();

        m_bCalc = false;

        // Removals are applied before additions, so a key replaced during the pass ends with the
        // new item.
        for (int i = 0; i < m_waitRemoveList.Count; ++i)
        {
            string key = m_waitRemoveList[i];
            if (m_acDic.ContainsKey(key))
            {
                m_acDic.Remove(key);
            }
        }
        m_waitRemoveList.Clear();
        foreach (var ac in m_waitAddDic)
        {
            m_acDic.Add(ac.Key, ac.Value);
        }
        m_waitAddDic.Clear();
    }

}
