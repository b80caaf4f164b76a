using System;
using System.Collections;
using UnityEngine;

namespace LuaFramework
{
    /// <summary>
    /// A speech bubble over a unit's head (BattleTalkManager pools them): it follows the bind point
    /// it is parented to, shows a line for a given time and then calls the owner back.
    /// </summary>
    public class UITalkController : MonoBehaviour
    {
        public string mTalkText;
        Coroutine mTalkRoutine;

        public void SetTalkParent(Transform parent)
        {
            transform.SetParent(parent, false);
            transform.localPosition = Vector3.zero;
        }

        /// <summary>Shows text for duration seconds, then calls onFinish (a new line replaces the running one).</summary>
        public void SetTalkText(string text, float duration, Action onFinish)
        {
            mTalkText = text;
            if (mTalkRoutine != null)
            {
                StopCoroutine(mTalkRoutine);
            }
            mTalkRoutine = StartCoroutine(TalkEnd(duration, onFinish));
        }

        IEnumerator TalkEnd(float duration, Action onFinish)
        {
            yield return new WaitForSeconds(duration);
            mTalkRoutine = null;
            mTalkText = null;
            if (onFinish != null)
            {
                onFinish();
            }
        }
    }
}
