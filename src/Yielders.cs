using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Shared yield instructions for the battle coroutines, so each wait does not allocate a new one.
/// </summary>
public static class Yielders
{
    public static readonly WaitForEndOfFrame EndOfFrame = new WaitForEndOfFrame();
    public static readonly WaitForFixedUpdate FixedUpdate = new WaitForFixedUpdate();

    static readonly Dictionary<float, WaitForSeconds> s_waitForSeconds = new Dictionary<float, WaitForSeconds>();

    public static WaitForSeconds GetWaitForSeconds(float seconds)
    {
        WaitForSeconds wait;
        if (!s_waitForSeconds.TryGetValue(seconds, out wait))
        {
            wait = new WaitForSeconds(seconds);
            s_waitForSeconds.Add(seconds, wait);
        }
        return wait;
    }

    /// <summary>The number of fixed steps a delay in seconds lasts (callers then yield FixedUpdate that often).</summary>
    public static void GetFixedUpdateCount(ref int count, float delay)
    {
        count = delay > 0f ? Mathf.CeilToInt(delay / Time.fixedDeltaTime) : 0;
    }
}
