// Stand-in for the iTween animation script: MoveTo with a Hash of arguments, moving the object over time.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    Vector3 m_from, m_to;
    float m_time = 1f, m_delay, m_elapsed;
    string m_ease = "easeOutExpo";
    string m_onComplete;
    object m_onCompleteParams;
    GameObject m_onCompleteTarget;
    bool m_started;

    public static Hashtable Hash(params object[] args)
    {
        Hashtable table = new Hashtable(args.Length / 2);
        for (int i = 0; i + 1 < args.Length; i += 2) table[args[i]] = args[i + 1];
        return table;
    }

    /// <summary>Moves the object to args["position"] (a point or a Transform's position) over args["time"] seconds (default 1) after args["delay"],
    /// with args["easeType"] (default easeOutExpo); then sends args["oncomplete"] to args["oncompletetarget"] (default: the object).</summary>
    public static void MoveTo(GameObject target, Hashtable args)
    {
        iTween tween = target.AddComponent<iTween>();
        tween.m_to = args["position"] is Transform tr ? tr.position : (Vector3)args["position"];
        if (args.Contains("time")) tween.m_time = Convert.ToSingle(args["time"]);
        if (args.Contains("delay")) tween.m_delay = Convert.ToSingle(args["delay"]);
        if (args.Contains("easeType")) tween.m_ease = args["easeType"].ToString();
        tween.m_onComplete = args["oncomplete"] as string;
        tween.m_onCompleteParams = args["oncompleteparams"];
        tween.m_onCompleteTarget = args["oncompletetarget"] as GameObject ?? target;
    }

    static float Ease(string ease, float t)
    {
        switch (ease)
        {
            case "linear": return t;
            case "easeOutExpo": return t >= 1f ? 1f : 1f - Mathf.Pow(2f, -10f * t);
            default: return t;
        }
    }

    void Update()
    {
        m_elapsed += Time.deltaTime;
        float t = m_elapsed - m_delay;
        if (t < 0f) return;
        if (!m_started) { m_from = transform.position; m_started = true; }
        float f = m_time <= 0f ? 1f : Mathf.Clamp01(t / m_time);
        transform.position = m_from + (m_to - m_from) * Ease(m_ease, f);
        if (f < 1f) return;
        Destroy(this);
        if (!string.IsNullOrEmpty(m_onComplete) && m_onCompleteTarget)
            foreach (MonoBehaviour mb in m_onCompleteTarget.GetComponents<MonoBehaviour>())
                FrameLoop.CallByName(mb, m_onComplete, m_onCompleteParams);
    }
}
