/*
 * Plays and stops sounds on the unit's audio source through the SoundController singleton. Most
 * methods are handlers for animation events that carry a clip path in stringParameter and a
 * priority in intParameter. Each play or stop returns early when the source or the controller is
 * missing, and the literal text "null" as a path means play nothing. One-shot plays use the
 * BattleCommon resource type, while onAnimatorSoundPlay3D uses Battle.
 */
using UnityEngine;
using System;
using LuaFramework;

public partial class UnitSoundManager : MonoBehaviour, IBattleProvider
{

	void Awake()
	{
        
	}
	// Use this for initialization
	void Start()
	{

	}
	
	// Update is called once per frame
	void Update()
	{
		
	}

    /// <summary>
    /// Detaches the current clip from the unit's audio source.
    /// </summary>
    public void UnInitSoundData()
    {
        if (m_soundSource != null)
        {
            m_soundSource.clip = null;
        }
    }

    /// <summary>
    /// Preloads mAudioPath through the controller, and is skipped when either of them is missing.
    /// </summary>
    public void LoadAudioResource()
    {
        if (SoundController.Instance == null || mAudioPath == null)
        {
            return;
        }
        
        SoundController.Instance.LoadAudioResource(mAudioPath);
    }

    /// <summary>
    /// Unlike the animation handlers, this method also accepts a null string and ignores it.
    /// </summary>
    public void onHitSoundPlay3D( string soundStr, int nPriority )
    {
        if (soundStr == null || soundStr.Equals("null") || m_soundSource == null || SoundController.Instance == null)
        {
            return;
        }

        SoundController.Instance.SoundPlay3DOneShot(soundStr, m_soundSource, SoundController.eResType.BattleCommon, nPriority);
    }

    public void onAnimatorSoundPlay3D( AnimationEvent nAnimationEvent )
    {
        string audioPath = nAnimationEvent.stringParameter;
        int nPriority = nAnimationEvent.intParameter;

        if (audioPath.Equals("null") || m_soundSource == null || SoundController.Instance == null)
        {
            return;
        }

        SoundController.Instance.SoundPlay3D(audioPath, m_soundSource, SoundController.eResType.Battle, nPriority, false);
    }

    public void onAnimatorSoundPlay3DShot(AnimationEvent nAnimationEvent)
    {
        string audioPath = nAnimationEvent.stringParameter;
        int nPriority = nAnimationEvent.intParameter;

        if (audioPath.Equals("null") || m_soundSource == null || SoundController.Instance == null)
        {
            return;
        }

        SoundController.Instance.SoundPlay3DOneShot(audioPath, m_soundSource, SoundController.eResType.BattleCommon, nPriority);
    }

    /// <summary>
    /// Ignores the event's contents and stops the 3D clip on this unit's source.
    /// </summary>
    public void onAnimatorSoundStop3D(AnimationEvent nAnimationEvent)
    {
        if (m_soundSource == null || SoundController.Instance == null)
        {
            return;
        }

        SoundController.Instance.StopClip3D(m_soundSource, false);
    }

    /// <summary>
    /// Performs the same stop without an animation event; the skill id is not used.
    /// </summary>
    public void OnAnimatorSoundStop3D(int nSkillid = 0)
    {
        if (m_soundSource == null || SoundController.Instance == null)
        {
            return;
        }

        SoundController.Instance.StopClip3D(m_soundSource, false);
    }

    /// <summary>
    /// 2D playback uses only the path and ignores intParameter.
    /// </summary>
    public void onAnimatorSoundPlay2D(AnimationEvent nAnimationEvent)
    {
        string audioPath = nAnimationEvent.stringParameter;

        if (audioPath.Equals("null") || m_soundSource == null || SoundController.Instance == null)
        {
            return;
        }

        SoundController.Instance.SoundPlay2D(audioPath, m_soundSource);
    }

    public void OnInitProvider()
    {
    }

    public void UpdateProvider()
    {
    }

    public void OnRegisterCUnit(CUnit _unit)
    {
        m_unit = _unit;
    }
}
