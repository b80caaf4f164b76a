/*
 * Holds only a destroyDelay value, default 0, with no logic of its own.
 */
using UnityEngine;

public class DelayedDestroyController : MonoBehaviour {

    public float destroyDelay = 0.0f;
}
