/*
 * Public settings for one effect sound: its AudioSource and sound string, the resource type, loop,
 * play-on-awake and play-on-enable flags, priority, delay time and n_is3DSound.
 */
using System.Collections.Generic;
using UnityEngine;
using LuaFramework;

public partial class EffectSoundManager
{
    public SoundController.eResType mResType;
    public bool m_IsLoop;
    public bool m_isPlayOnAwake;
    public bool m_playOnEnable;
    public int m_priority;
    public float m_soundDelayTime;
    public AudioSource m_soundSource;
    public string m_soundStr;
    public bool n_is3DSound;
}
