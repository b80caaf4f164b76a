using UnityEngine;

public partial class CorpConfigBehaviour
{
    // SetShowType (CorpConfigBehaviour.simple.cs) sets m_corpType; TweenScale reads mCorpType: one value.
    CorpType m_corpType { get { return mCorpType; } set { mCorpType = value; } }
    CapsuleCollider m_capsuleCollider;
}
