/*
 * Holds the state of one sound: the clip, the AudioSource that plays it, the coroutine enumerator
 * that drives it, an enabled flag and a priority. SetAudioData sets those five values together.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
/// <summary>
/// 音效数据
/// </summary>
class AudioDataStruct
{
    public IEnumerator mIEnumerator = null;
    public AudioSource mAudioSource = null;
    public AudioClip mAudioClip = null;
    public bool mEnable = false;
    public int mUid;
    public int mSid;
    public int mPriority;
    /// <summary>
    /// 设置音效声音
    /// </summary>
    /// <param name="nEnable"></param>
    /// <param name="nPriority"></param>
    /// <param name="audioClip"></param>
    /// <param name="source"></param>
    /// <param name="enumerator"></param>
    public void SetAudioData(
        bool nEnable,
        int nPriority,
        AudioClip audioClip,
        AudioSource source,
        IEnumerator enumerator)
    {
        // mUid and mSid are not set here, so they keep whatever values they already had.
        mEnable = nEnable;
        mPriority = nPriority;
        mAudioSource = source;
        mAudioClip = audioClip;
        mIEnumerator = enumerator;
    }
}
