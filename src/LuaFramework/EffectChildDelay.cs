/*
 * Delays the appearance or disappearance of chosen child objects each time the effect is enabled.
 * OnEnable hides every active object in delayOpenObject, disabling its animators, and schedules a
 * coroutine to show it again after the matching delayOpenTime entry. It also shows every object in
 * delayCloseObject and schedules each one to be hidden after its delayCloseTime entry. OnDisable
 * stops pending coroutines and reactivates open objects that are still hidden, so the next enable
 * finds them active and replays the sequence.
 */
using UnityEngine;
using System.Collections;
using LuaFramework;


/// <summary>
/// Load the pack  all of the childrenings  animator and gameobject when delay appear
/// 把脚本拖动到特效预设资源上，当特效出现的时候先关闭所有脚本，然后延迟显示出来.
/// </summary>
namespace LuaFramework
{
    public partial class EffectChildDelay : MonoBehaviour
    {
        // Use this for initialization
        void Awake()
        {
            mIsStart = false;
        }
        // Use this for initialization
        void Start()
        {
        }

        void OnEnable()
        {

            // Stopping pending coroutines first means a quick disable and enable restarts the
            // schedule instead of running two reveals at once.
            StopAllCoroutines();
            if (delayOpenObject != null)
            {
                for (int i = 0; i < delayOpenObject.Length; ++i)
                {
                    // Only objects that are currently active are staged; one that is already
                    // hidden is left as it is and gets no coroutine.
                    if (delayOpenObject[i] != null && delayOpenObject[i].activeSelf == true)
                    {
                        // Animators are collected while the object is still active, so inactive
                        // descendants are skipped. The same array is passed to the coroutine to be
                        // switched back on.
                        Animator[] anims = delayOpenObject[i].GetComponentsInChildren<Animator>();
                        if (anims != null && anims.Length > 0)
                        {
                            for (int j = 0; j < anims.Length; ++j)
                            {
                                if (anims[j] != null && anims[j].enabled)
                                {
                                    anims[j].enabled = false;
                                }
                            }
                        }
                        delayOpenObject[i].gameObject.SetActive(false);
                        // With delayOpenTime of [0.2, 1.0], the first object reappears 0.2 s and
                        // the second 1.0 s after enabling.
                        StartCoroutine(StartAnimatior(delayOpenObject[i], anims, delayOpenTime[i]));
                    }
                }
            }

            if (delayCloseObject != null)
            {
                for (int i = 0; i < delayCloseObject.Length; ++i)
                {
                    if (delayCloseObject[i] != null && delayCloseObject[i].activeSelf == false)
                    {
                        // Close objects are shown at once here, and CloseAnimatior hides them
                        // after their delay.
                        delayCloseObject[i].gameObject.SetActive(true);
                    }
                }
            }
            if (delayCloseObject != null && delayCloseTime != null)
            {
                // Objects and delays are paired by index up to the length of the shorter array.
                for (int i = 0; i < delayCloseObject.Length && i < delayCloseTime.Length; ++i)
                {
                    if (delayCloseObject[i] != null)
                    {
                        StartCoroutine(CloseAnimatior(delayCloseObject[i], delayCloseTime[i]));
                    }
                }
            }
        }
        void OnDisable()
        {
            StopAllCoroutines();
            for (int i = 0; i < delayOpenObject.Length; ++i)
            {
                // Restoring hidden open objects matters because OnEnable only stages objects that
                // are active.
                if (delayOpenObject[i] != null && delayOpenObject[i].activeSelf == false)
                {
                    delayOpenObject[i].gameObject.SetActive(true);
                }
            }
        }

        // Update is called once per frame
        void Update()
        {

        }

        IEnumerator StartAnimatior(GameObject nObject, Animator[] childAnimators, float delay)
        {
            // UnScaledTime makes the open delay run on real time, so it still elapses when
            // Time.timeScale is 0; close delays always use the other wait.
            if (UnScaledTime == true)
            {
                yield return new WaitForSecondsRealtime(delay);
            }
            else
            {
                yield return Yielders.GetWaitForSeconds(delay);
            }
            if (nObject != null)
            {
                nObject.gameObject.SetActive(true);
            }
            if (childAnimators != null)
            {
                for (int i = 0; i < childAnimators.Length; ++i)
                {
                    // Any disabled animator in the array is enabled, including one that was
                    // already disabled before staging.
                    if (childAnimators[i] != null && childAnimators[i].enabled == false)
                    {
                        childAnimators[i].enabled = true;
                    }
                }
            }
        }

        IEnumerator CloseAnimatior(GameObject nObject, float delay)
        {
            yield return Yielders.GetWaitForSeconds(delay);
            if (nObject != null)
            {
                nObject.gameObject.SetActive(false);
            }
        }
    }
}
