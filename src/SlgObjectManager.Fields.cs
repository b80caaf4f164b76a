/*
 * SlgObjectManager's state: the recycle root, loading and waiting flags, and the last check time.
 */
using UnityEngine;

public partial class SlgObjectManager
{
    public GameObject _recycleRoot;
    private bool m_bLoading;
    private bool m_bWaitChek;
    private float m_lastCheckTime;
}
