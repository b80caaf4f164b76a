/*
 * Runs a battle's ambush units, which are held in one keyed CAmbush dictionary. initAmbush stores
 * that dictionary and initializes each entry with the battle manager and this manager. UpdateExt
 * adds up Time.deltaTime, so it needs calling each frame, and it updates live ambushes about every
 * 0.2 seconds. Destroyed ambushes, and any passed to RemoveOneCAmbush, are queued; at the end of
 * an unpaused UpdateExt they are dropped from the dictionary and their GameObjects destroyed.
 */
using System.Collections.Generic;
using UnityEngine;

public partial class AmbushManager
{
    private float m_countDown = 0.0f;
    private float m_frameTime = 0.2f;
    private bool m_skipStatus = false;
    public AmbushManager()
    {
        m_countDown = 0.0f;
        m_frameTime = 0.2f;
        m_pause = false;
        m_skipStatus = false;
        m_RemoveAmbushList = new List<CAmbush>();
    }

    public Dictionary<string, CAmbush> AmbushDic
    {
        get { return m_AmbushDic; }
    }
    ~AmbushManager()
    {
        m_RemoveAmbushList = null;
    }

    public void initAmbush(Dictionary<string, CAmbush> nAmbushDic, LuaFramework.BattleManager nBattleManager)
    {
        if (nAmbushDic == null)
            return;
        m_AmbushDic = nAmbushDic;
        foreach (var item in nAmbushDic)
        {
            item.Value.initAmbush(nBattleManager, this, item.Value.Ambush_KidObj);
        }
    }

    public void SetSkip(bool nSkip)
    {
        if (AmbushDic == null || AmbushDic.Count <= 0)
            return;
        m_skipStatus = nSkip;
        foreach (var item in AmbushDic)
        {
            if (item.Value.IsDestroy())
                continue;
            item.Value.SetSkip(nSkip);
        }
    }
    bool m_pause = false;
    public void SetPause(bool nPause)
    {
        m_pause = nPause;
    }

    
    ////伏兵AI逻辑更新
    public void UpdateExt()
    {
        if (m_pause)
        {
            return;
        }

        if (AmbushDic == null || AmbushDic.Count <= 0)
            return;

        m_countDown += Time.deltaTime;
        if (m_countDown >= m_frameTime)
        {
            // The counter is reset to zero rather than reduced by 0.2, so any overshoot is
            // dropped: with 0.016-second frames it reaches 0.208 on the 13th frame, and the extra
            // 0.008 is lost.
            m_countDown = 0.0f;
            foreach (var item in AmbushDic)
            {
                if (item.Value.IsDestroy())
                {
                    m_RemoveAmbushList.Add(item.Value);
                    continue;
                }
                item.Value.UpdateExt();
            }
        }

        // Removal runs after the loop because changing a Dictionary while enumerating it throws.
        // It runs on every unpaused call, not only on ticks, and the ContainsKey check skips a
        // CAmbush queued twice.
        for (int index = 0; index < m_RemoveAmbushList.Count; ++index)
        {
            if (!m_AmbushDic.ContainsKey(m_RemoveAmbushList[index].Key))
                continue;
            GameObject.Destroy(m_AmbushDic[m_RemoveAmbushList[index].Key].gameObject);
            m_AmbushDic.Remove(m_RemoveAmbushList[index].Key);
        }
        m_RemoveAmbushList.Clear();
    }

    //////将一个伏兵加到List中,在下一个循环里面移除
    public void RemoveOneCAmbush(CAmbush nAmbush)
    {
        if (m_AmbushDic.ContainsKey(nAmbush.Key))
        {
            m_RemoveAmbushList.Add(nAmbush);
        }
    }
}
