/*
 * Plays all game audio from one persistent singleton: looping background music, a second "effect
 * BGM" channel, pooled and caller-owned 3D sound effects, 2D effects, and UI and unit voice clips.
 * Clips are cached by clip name in m_AudioClipDic, filled by the LoadAudioResource overloads or,
 * for BGM only, loaded on demand from a fixed path. Each 3D effect request passes a chain of
 * gates: effect switch and volume, total count, per-priority cap, a same-name time window and a
 * per-name count. Only then does it play, recorded in mAudioDataDic, and an end coroutine later
 * stops it and lowers every counter. InitBattleSoundData must run before one-shot 3D effects,
 * GameOverStop tears the battle state back down, and OnDestroy also unregisters the scene event.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using LuaFramework;
using ResManager;
using Mina;

/// <summary>
/// Sound controller, managing audio resources.
/// </summary>
public partial class SoundController : MonoBehaviour
{

    /// <summary>
    /// Lazily builds a hidden-from-scenes GameObject carrying this component and keeps it across
    /// scene loads; once OnDestroy has set the quitting flag, the getter returns null instead of
    /// building a new one.
    /// </summary>
    public static SoundController Instance
    {
        get
        {
            if (_applicationIsQuitting)
            {
                return null;
            }
            if (instance == null)
            {
                GameObject go = new GameObject("SoundControllerObj");
                go.transform.localScale = Vector3.one;
                go.transform.localPosition = Vector3.zero;
                instance = go.AddComponent<SoundController>();
                DontDestroyOnLoad(go);
            }
            return instance;
        }

    } 

    public float BGMValueVolume
    {
        // Stores the value only; a BGM source that is already playing keeps its volume until
        // BGMSetVolume or a new BGMPlay applies it.
        set
        {
            mBGMVolume = value;
        }
        get
        {
            return mBGMVolume;
        }
    }
    public bool BGMIsOpen
    {
        set
        {
            mBGMIsOpen = value;
        }
        get
        {
            return mBGMIsOpen;
        }
    }
    public float EffectVolume
    {
        // Feeds the volume used by every later 3D, 2D, UI and voice play; sources already playing
        // are not changed.
        set
        {
            mEffectVolume = value;
        }
        get
        {
            return mEffectVolume;
        }
    }
    public bool EffectIsOpen
    {
        set
        {
            mEffectIsOpen = value;
        }
        get
        {
            return mEffectIsOpen;
        }
    }
    void Awake()
    {
    }

    void OnEnable()
    {
        // Runs on every enable, so the scene event registration and the settings copy are redone
        // each time the component is re-enabled.
        InitData();
    }

    void InitData()
    {
        // The priority arrays are only built when null, which happens on first enable or after
        // GameOverStop/OnDestroy cleared them; while null, CheckCurPriorityCount refuses every 3D
        // effect.
        if (mPriorityCurCount == null)
        {
            mPriorityCurCount = new int[(int)ePriority.Max];
        }
        if (mPriorityMaxCount == null)
        {
            mPriorityMaxCount = new int[(int)ePriority.Max];

            // Low and Mid share the global cap, while High and VHigh get fixed caps; for example
            // with five VHigh sounds active, mPriorityCurCount for VHigh is 5, which is not below
            // 5, so a sixth VHigh request is dropped until one ends.
            mPriorityMaxCount[(int)ePriority.ePriority_Low] = mAllMaxAudioCount;
            mPriorityMaxCount[(int)ePriority.ePriority_Mid] = mAllMaxAudioCount;
            mPriorityMaxCount[(int)ePriority.ePriority_High] = 16;
            mPriorityMaxCount[(int)ePriority.ePriority_VHigh] = 5;
        }

        if (mIsCreateSoundObj)
        {
        }

        mBattleFightReady = true;

        // Starts from the player's saved sound settings when the sound manager is available;
        // otherwise the fields keep whatever values they already had.
        SoundManager _tmpSoundmanager = LuaHelper.GetSoundManager();
        if(_tmpSoundmanager != null)
        {
            mBGMIsOpen = _tmpSoundmanager.BgIsOpen;
            mBGMVolume = _tmpSoundmanager.BgVolume;
            mEffectIsOpen = _tmpSoundmanager.EffectIsOpen;
            mEffectVolume = _tmpSoundmanager.EffectVolume;
        }

        Mina.Event.registerIn("onSceneInitFinish", this, "onSceneInitFinish");
    }

    /// <summary>
    /// Picks the background music by map id; every map that starts BGM here also stops the effect
    /// BGM, except map 4, which starts a main-city ambience on that channel. Ids 0 and 5 leave both
    /// channels untouched.
    /// </summary>
    public void onSceneInitFinish(int mapID)
    {
        if (mapID == 1)
        {
            BGMPlay("battleBGM", eResType.BGM);
            EffectBGMStop();

        }
        else if (mapID == 0)
        { 
        }
        else if (mapID == 2)
        {
            SoundController.Instance.BGMPlay("dnfBGM", eResType.BGM);
            EffectBGMStop();

        }
        else if (mapID == 3)
        {
            BGMPlay("slgMapBGM", eResType.BGM);
            EffectBGMStop();

        }
        else if (mapID == 4)
        {
            BGMPlay("mainCityBGM", eResType.BGM);
            EffectBGMPlay("mainCityEffectBGM", eResType.BGM);

        }
        else if (mapID == 5)
        {
        }
    }

    /// <summary>
    /// Prepares the battle audio state; call it before SoundPlay3DOneShot, which needs the source
    /// pool and data pool built here.
    /// </summary>
    public void InitBattleSoundData()
    {
        InitData();

        if (m_AudioClipDic == null)
        {
            m_AudioClipDic = new Dictionary<string, AudioClip>();
        }

        if (m_AudioResourceFlagDic == null)
        {
            m_AudioResourceFlagDic = new Dictionary<string, bool>();
        }

        if (mAudioResourceObj == null)
        {
            mAudioResourceObj = new GameObject("AudioResourceObj");
            mAudioResourceObj.transform.parent = gameObject.transform;
        }

        if (mPreAudioSourceList == null)
        {
            mPreAudioSourceList = new List<AudioSource>();
        }

        // Only tops the pool up to mAllMaxAudioCount, so calling this again after a partial
        // teardown adds just the missing sources; new sources start disabled because "disabled" is
        // what marks a pooled source as free.
        int nCreateCount = mPreAudioSourceList.Count;
        for (int i = 0; i < mAllMaxAudioCount - nCreateCount; i++)
        {
            GameObject go = new GameObject("OneShotSoundObj");

            AudioSource source = go.AddComponent<AudioSource>();
            go.transform.parent = mAudioResourceObj.transform;
            source.enabled = false;

            mPreAudioSourceList.Add(source);
        }

        // The data-struct pool is rebuilt from scratch on every call, unlike the source pool
        // above.
        mPreAudioDataList = new List<AudioDataStruct>();
        for (int i = 0; i < mAllMaxAudioCount; i++)
        {
            AudioDataStruct tAudioData = new AudioDataStruct();
            InitAudioData(ref tAudioData);
            mPreAudioDataList.Add(tAudioData);
        }
    }

    void OnDisable()
    {
    }

    void OnDestroy()
    {
        // Set first so that anything reaching Instance during the rest of teardown gets null
        // rather than a freshly created controller.
        _applicationIsQuitting = true;

        BGMStop();
        EffectBGMStop();
        StopAllCoroutines();

        mPriorityCurCount = null;
        mPriorityMaxCount = null;

        instance = null;

        Debug.Log("SoundController Destroy!!!");
        if (mPreAudioSourceList != null)
        {
            // StopClip3D runs before each source is destroyed so that any tracked playback on it
            // releases its name, total and priority counts.
            for (int i = 0; i < mPreAudioSourceList.Count; i++)
            {
                AudioSource source = mPreAudioSourceList[i];
                StopClip3D(source, false);
                source.gameObject.transform.parent = mAudioResourceObj.transform;
                Destroy(source);
                source = null;
            }
            mPreAudioSourceList.Clear();
            mPreAudioSourceList = null;
        }
        
        if (mAudioDataDic != null)
        {
            foreach(KeyValuePair<string, List<AudioDataStruct>> itor in mAudioDataDic)
            {
                List<AudioDataStruct> listAudioDataStruct = itor.Value;
                listAudioDataStruct.Clear();
            }   
            mAudioDataDic.Clear();
            mAudioDataDic = null;
        }

        if (m_AudioClipDic != null)
        {
            m_AudioClipDic.Clear();
            m_AudioClipDic = null;
        }

        if (m_AudioResourceFlagDic != null)
        {
            m_AudioResourceFlagDic.Clear();
            m_AudioResourceFlagDic = null;
        }

        Mina.Event.deregisterIn("onSceneInitFinish", this, "onSceneInitFinish");
    }


    /// <summary>
    /// Ends a battle: stops all coroutines, destroys the pooled source objects, resets every
    /// counter and unloads the cached clips. Until InitData runs again, the priority arrays stay
    /// null and every 3D effect request is refused.
    /// </summary>
    public void GameOverStop()
    {
        StopAllCoroutines();

        mPriorityCurCount = null;
        mPriorityMaxCount = null;

        if (mPreAudioSourceList != null)
        {
            for (int i = 0; i < mPreAudioSourceList.Count; i++)
            {
                AudioSource source = mPreAudioSourceList[i];
				StopClip3D (source, false);
				GameObject go = source.gameObject;
				go.transform.parent = mAudioResourceObj.transform;
				go.transform.localPosition = Vector3.zero;

				Destroy(go);
				source = null;
				go = null;
            }
            mPreAudioSourceList.Clear();
        }

        // The end coroutines that would have lowered these counters were stopped above.
        m3DEndTimers.Clear();
        if (mSameAudioDictionary != null)
        {
            mSameAudioDictionary.Clear();
        }
        AudioDictionary.Clear();
        mAllCurAudioCount = 0;

        if (mAudioDataDic != null)
        {
            foreach(KeyValuePair<string, List<AudioDataStruct>> itor in mAudioDataDic)
            {
                List<AudioDataStruct> listAudioDataStruct = itor.Value;
                listAudioDataStruct.Clear();
            }   
            mAudioDataDic.Clear();
        }

        if (m_AudioClipDic != null)
        {
            // Each cached clip is handed back to the resource loader before the cache is dropped,
            // so later GetAudioClip lookups return null until clips are loaded again.
            foreach(KeyValuePair<string, AudioClip> itor in m_AudioClipDic)
            {
                ResourceLoad.UnloadResource(itor.Value);
            }
            m_AudioClipDic.Clear();

            m_AudioClipDic = null;
        }

        if (m_AudioResourceFlagDic != null)
        {
            m_AudioResourceFlagDic.Clear();
            m_AudioResourceFlagDic = null;
        }
    }



    /// <summary>
    /// Loads every AudioClip in a directory into the name cache. A later clip with an already
    /// cached name replaces the earlier one.
    /// </summary>
    public void LoadAudioResource(string audioPath)
    {
        if (ResourceLoad.CheckIsInBasicLevel())
        {
            return;
        }

        if (m_AudioResourceFlagDic == null)
        {
            m_AudioResourceFlagDic = new Dictionary<string, bool>();
        }

        if (m_AudioResourceFlagDic.ContainsKey(audioPath) == true)
        {
            return;
        }
        // The path is marked before loading, so a directory that fails to load, or yields null, is
        // not tried again by a later call with the same path.
        m_AudioResourceFlagDic.Add(audioPath, true);

        Object[] objs = ResourceLoad.LoadAllAssetInDir<AudioClip>(audioPath);
        if (objs == null)
        {
            return;
        }

        if (m_AudioClipDic == null)
        {
            m_AudioClipDic = new Dictionary<string, AudioClip>();
        }

        foreach (Object obj in objs)
        {
            AudioClip tmpClip = (AudioClip)obj;
            if (m_AudioClipDic.ContainsKey(tmpClip.name))
            {
                m_AudioClipDic[tmpClip.name] = tmpClip;
            }
            else
            {
                m_AudioClipDic.Add(tmpClip.name, tmpClip);
            }
        }
    }

    /// <summary>
    /// Single-file variant keyed by path in the same flag dictionary. The name argument is not
    /// used; the cache key is the loaded clip's own name.
    /// </summary>
    public void LoadAudioResource(string name, string path)
    {
        if (ResourceLoad.CheckIsInBasicLevel())
        {
            return;
        }
        if (m_AudioResourceFlagDic == null)
        {
            m_AudioResourceFlagDic = new Dictionary<string, bool>();
        }
        if (m_AudioResourceFlagDic.ContainsKey(path) == true)
        {
            return;
        }
        m_AudioResourceFlagDic.Add(path, true);

        Object obj = ResourceLoad.LoadResource<AudioClip>(path);
        if (null == obj)
        {
            return;
        }

        if (m_AudioClipDic == null)
        {
            m_AudioClipDic = new Dictionary<string, AudioClip>();
        }
        if (m_AudioClipDic.ContainsKey(obj.name))
        {
            m_AudioClipDic[obj.name] = (AudioClip)obj;
        }
        else
        {
            m_AudioClipDic.Add(obj.name, (AudioClip)obj);
        }
    }

    /// <summary>
    /// Plays a 3D effect on a free pooled source placed at the caller's source position, leaving
    /// the caller's source untouched. Each gate returns silently when it refuses.
    /// </summary>
    public void SoundPlay3DOneShot(string audioname, AudioSource soundSource, eResType type = eResType.Battle, int nPriority = 0)
    {
        if (mEffectIsOpen == false || mEffectVolume <= 0.000001f)
        {
            return;
        }
        // Once the total count exceeds the global cap, only requests whose priority number is at
        // or below ePriority_Low still get through.
        if (mAllCurAudioCount > mAllMaxAudioCount)
        {
            if (nPriority > (int)ePriority.ePriority_Low)
            {
                return;
            }
        }
        //prioritu check
        if (CheckCurPriorityCount(nPriority) == false)
        {
            return;
        }

        //SameTimeSamePayAudio check
        if (CheckIsSameTimeSameAudio(audioname))
        {
            return;
        }

        // The per-name count allows a play while it is 5 or less, so at most six copies of one
        // name run at once: a count of 5 passes and becomes 6, and the next call is refused.
        if (AudioDictionary.ContainsKey(audioname))
        {
            if (AudioDictionary[audioname] <= 5)
            {
                AudioClip _clip = GetAudioClip(audioname, type);
                if (_clip != null)
                {
                    PlayClip3DOneShot(audioname, _clip, soundSource, nPriority, mEffectVolume);

                    //add current 
                    RefreshSameTimeSameAudioDic(audioname, true);
                    // Arms the same-name window: for mSameTime seconds CheckIsSameTimeSameAudio
                    // reports this name as busy, so repeated triggers in that window are dropped.
                    StartCoroutine(SameTimeSameAudioTimeEnd(mSameTime, audioname));
                }
            }
        }
        else
        {
            // The entry is created at 0 before playing; the play itself raises it to 1.
            AudioDictionary.Add(audioname, 0);
            AudioClip _clip = GetAudioClip(audioname, type);
            if (_clip != null)
            {
                PlayClip3DOneShot(audioname, _clip, soundSource, nPriority, mEffectVolume);

                //add current
                RefreshSameTimeSameAudioDic(audioname, true);
                StartCoroutine(SameTimeSameAudioTimeEnd(mSameTime, audioname));
            }
        }
    }

    /// <summary>
    /// Plays a 3D effect directly on the caller's source, replacing whatever this controller was
    /// tracking on it. Looped sounds get no end timer and stay counted until StopClip3D is called
    /// for that source.
    /// </summary>
    public void SoundPlay3D(string audioname, AudioSource soundSource, eResType type = eResType.Battle, int nPriority = 0 , bool nIsLoop = false)
    {
        if (mEffectIsOpen == false || mEffectVolume <= 0.000001f)
        {
            return;
        }

        if (mAllCurAudioCount > mAllMaxAudioCount)
        {
            if (nPriority > (int)ePriority.ePriority_Low)
            {
                return;
            }
        }

        if (mPreAudioSourceList == null)
        {
            return;
        }
        //prioritu check
        if (CheckCurPriorityCount(nPriority) == false)
        {
            return;
        }

        //SameTimeSamePayAudio check
        if (CheckIsSameTimeSameAudio(audioname))
        {
            return;
        }

        if (AudioDictionary.ContainsKey(audioname))
        {
            if (AudioDictionary[audioname] <= 5)
            {
                AudioClip _clip = GetAudioClip(audioname, type);
                if (_clip != null)
                {
                    PlayClip3D(audioname, _clip, soundSource, nPriority, nIsLoop , mEffectVolume);

                    //add current 
                    RefreshSameTimeSameAudioDic(audioname, true);
                    StartCoroutine(SameTimeSameAudioTimeEnd(mSameTime, audioname));
                }
            }
        }
        else
        {
            AudioDictionary.Add(audioname, 0);
            AudioClip _clip = GetAudioClip(audioname, type);
            if (_clip != null)
            {
                PlayClip3D(audioname, _clip, soundSource, nPriority, nIsLoop, mEffectVolume);

                //add current
                RefreshSameTimeSameAudioDic(audioname, true);
                StartCoroutine(SameTimeSameAudioTimeEnd(mSameTime, audioname));
            }
        }
    }

    /// <summary>
    /// 2D variant: no priority, total-count or same-name-window checks, only the switch and the
    /// per-name limit, and the clip always comes from the Battle lookup.
    /// </summary>
    public void SoundPlay2D(string audioname, AudioSource source)
    {
        if (mEffectIsOpen == false || mEffectVolume <= 0.000001f)
        {
            return;
        }
        if (AudioDictionary.ContainsKey(audioname))
        {
            if (AudioDictionary[audioname] <= 5)
            {
                AudioClip _clip = GetAudioClip(audioname, eResType.Battle);
                if (_clip != null)
                {
                    // The end coroutine lowers the per-name count after the clip's length, which
                    // frees room under the limit of six copies per name.
                    StartCoroutine(PlayClipEnd(_clip, audioname));

                    PlayClip2D(_clip, source, mEffectVolume);
                    AudioDictionary[audioname]++;
                }
            }
        }
        else
        {
            AudioDictionary.Add(audioname, 0);

            AudioClip _clip = GetAudioClip(audioname, eResType.Battle);
            if (_clip != null)
            {
                StartCoroutine(PlayClipEnd(_clip, audioname));

                PlayClip2D(_clip, source, mEffectVolume);
                AudioDictionary[audioname]++;
            }
        }
    }

    public void SoundPause(string audioname)
    {
        if (LastAudioSource != null)
        {
            LastAudioSource.Pause();
        }
    }
    /// <summary>
    /// Walks every tracked 3D playback. Pausing touches only sources that are playing, and resuming
    /// touches only those that are not, so a pause followed by a resume restores the same set.
    /// </summary>
    public void SoundAllPause(bool nIsPause)
    {
        foreach(KeyValuePair<string, List<AudioDataStruct>> pair in mAudioDataDic)
        {
            List<AudioDataStruct> listAudioData = pair.Value;
            for(int i = 0; i< listAudioData.Count ; i++)
            {
                AudioSource tmpAudioSource = listAudioData[i].mAudioSource;
                if (tmpAudioSource != null)
                {
                    if (nIsPause && tmpAudioSource.isPlaying)
                    {
                        tmpAudioSource.Pause();
                    }
                    else if (!nIsPause && !tmpAudioSource.isPlaying)
                    {
                        tmpAudioSource.UnPause();
                    }
                }
            }
        }
    }

    /// <summary>
    /// Matches direct children of the controller by GameObject name, such as "LoopSound" or
    /// "EffectLoopSound" created by the BGM helpers, and destroys the first match.
    /// </summary>
    public void SoundStop(string audioname)
    {
        if (transform.Find(audioname) != null)
        {
            GameObject go = transform.Find(audioname).gameObject;
            if (go != null)
            {
                Destroy(go);
            }
        }
    }

    /// <summary>
    /// Both the live source and the stored volume change only when a BGM source exists; with no BGM
    /// playing the call does nothing.
    /// </summary>
    public void BGMSetVolume(float volume)
    {
        if (BGMAudioSource != null)
        {
            BGMAudioSource.volume = volume;
            mBGMVolume = volume;
        }
    }

    public void BGMPlay(string bgmname, eResType type = eResType.BGM)
    {
        if (bgmname == null)
        {
            return;
        }
        AudioClip _clip = GetAudioClip(bgmname, type);
        if (_clip == null)
        {
            return;
        }

        // Asking for the clip that is already playing keeps it running instead of restarting from
        // the start.
        if (mBGMResource != null && mBGMResource == _clip && BGMAudioSource != null)
        {
            return;
        }

        // Each track gets a new GameObject: the old one is destroyed before PlayLoopBGMAudioClip
        // creates the next.
        BGMStop();
        mBGMResource = _clip;
        PlayLoopBGMAudioClip(_clip, mBGMVolume);
    }
    /// <summary>
    /// Restarts the last BGM clip at the sound manager's saved volume rather than mBGMVolume.
    /// </summary>
    public void BGMPlay()
    {
        BGMStop();

        if (mBGMResource != null)
        {
            PlayLoopBGMAudioClip(mBGMResource, LuaHelper.GetSoundManager().BgVolume);
        }
    }

    public void BGMPause()
    {
        if (BGMAudioSource != null)
        {
            BGMAudioSource.Pause();
        }
    }
    /// <summary>
    /// Destroying the whole object, not just stopping it, is what lets BGMReplay tell "paused" from
    /// "stopped" by checking BGMAudioSource for null.
    /// </summary>
    public void BGMStop()
    {
        if (BGMAudioSource != null && BGMAudioSource.gameObject)
        {
            Destroy(BGMAudioSource.gameObject);
            BGMAudioSource = null;
        }
    }

    /// <summary>
    /// Resumes a paused source; if the source was destroyed, it rebuilds playback from
    /// mBGMResource, but only when music is on and the volume is above the silence threshold.
    /// </summary>
    public void BGMReplay()
    {
        if (BGMAudioSource != null)
        {
            BGMAudioSource.Play();
        }
        else
        {
            if (mBGMIsOpen && mBGMVolume > 0.000001f)
            {
                BGMPlay();
            }
        }
    }

    /// <summary>
    /// Also overwrites mEffectVolume, which every later sound effect and UI sound uses, but only
    /// when an effect BGM source exists.
    /// </summary>
    public void EffectBGMSetVolume(float volume)
    {
        if (mEffectBGMSource != null)
        {
            mEffectBGMSource.volume = volume;
            mEffectVolume = volume;
        }
    }

    /// <summary>
    /// Example: a BGM volume of 0.8 with nScale 0.5 drops to 0.4 and is put back to 0.8 after
    /// nReTime seconds; with nReTime of zero or less, it stays at 0.4 until ReBGMVolumeScale is
    /// called.
    /// </summary>
    public void SetBGMVolumeScale(float nScale , float nReTime)
    {
        if (BGMAudioSource != null)
        {
            mPreBGMVolume = BGMAudioSource.volume;
            BGMAudioSource.volume = BGMAudioSource.volume * nScale;
            if (nReTime > 0)
            {
                StartCoroutine(ReBGMVolumeScaleIE(nReTime));
            }
        }
    }

    IEnumerator ReBGMVolumeScaleIE(float dealayTime)
    {
        yield return new WaitForSeconds(dealayTime);
        ReBGMVolumeScale();
    }

    public void ReBGMVolumeScale()
    {
        if (BGMAudioSource != null)
        {
            BGMAudioSource.volume = mPreBGMVolume;
        }
    }

    /// <summary>
    /// Stops the effect-BGM channel first, so even a null name or a missing clip leaves that
    /// channel silent.
    /// </summary>
    public void EffectBGMPlayOnce(string bgmname, eResType type = eResType.BGM)
    {
        EffectBGMStop();
        if (bgmname == null)
        {
            return;
        }

        AudioClip _clip = GetAudioClip(bgmname, type);
        if (_clip == null)
        {
            return;
        }

        PlayOnceEffectBGMAudioClip(_clip, LuaHelper.GetSoundManager().EffectVolume);
    }

    public void EffectBGMPlay(string bgmname, eResType type = eResType.BGM)
    {
        EffectBGMStop();
        if (bgmname == null)
        {
            return;
        }
        AudioClip _clip = GetAudioClip(bgmname, type);
        if (_clip == null)
        {
            return;
        }

        if (mEffectBGMSource != null && mEffectBGMSource == _clip)
        {

            return;
        }
        EffectBGMStop();
        PlayLoopEffectBGMAudioClip(_clip, LuaHelper.GetSoundManager().EffectVolume);
    }
    public void EffectBGMPlay()
    {
        EffectBGMStop();

        if (mEffectBGMResource != null)
        {
            PlayLoopEffectBGMAudioClip(mEffectBGMResource, LuaHelper.GetSoundManager().EffectVolume);

        }
    }
    public void EffectBGMPause()
    {
        if (mEffectBGMSource != null)
        {
            mEffectBGMSource.Pause();
        }
    }
    public void EffectBGMStop()
    {
        if (mEffectBGMSource != null && mEffectBGMSource.gameObject)
        {
            Destroy(mEffectBGMSource.gameObject);
            mEffectBGMSource = null;
        }
    }
    public void EffectBGMReplay()
    {
        if (mEffectBGMSource != null)
        {
            mEffectBGMSource.Play();
        }
    }

    /// <summary>
    /// Routes a lookup by resource type. UI always yields null, and Battle, BattleCommon, Artifact
    /// and any unlisted type all read the same name cache. Only BGM can fall back to loading from
    /// disk.
    /// </summary>
    AudioClip GetAudioClip(string aduioname, eResType type = eResType.Battle)
    {
        if (ResourceLoad.CheckIsInBasicLevel())
        {
            return null;
        }

        AudioClip audioClip = null;
        switch (type)
        {
            case eResType.UI:
                break;
            case eResType.Battle:
                audioClip = GetResAudioClip(aduioname);
                break;
            case eResType.BattleCommon:
                audioClip = GetResCommonAudioClip(aduioname);
                break;
            case eResType.Artifact:
                audioClip = GetResArtifactAudioClip(aduioname);
                break;
            case eResType.BGM:
                audioClip = GetResGBMAudioClip(aduioname);
                break;


            default:
                audioClip = GetResAudioClip(aduioname);
                break;

        }
        return audioClip;
    }

    /// <summary>
    /// Yields a single frame and produces no clip.
    /// </summary>
    IEnumerator GetAbAudioClip(string aduioname)
    {
        yield return null;
    }

    /// <summary>
    /// Returns null while mBattleFightReady is false, even when the clip is cached, and logs a
    /// warning when the name is missing from the cache.
    /// </summary>
    AudioClip GetResAudioClip(string aduioname)
    {
        if (m_AudioClipDic == null)
        {
            return null;
        }

        if(mBattleFightReady == false)
        {
            return null;
        }

        if (m_AudioClipDic.ContainsKey(aduioname))
        {
            return m_AudioClipDic[aduioname];
        }
        else
        {
            Debug.LogWarning("GetAudioClip == null, name = " + aduioname);
            return null;
        }
    }
    AudioClip GetResCommonAudioClip(string aduioname)
    {
        if(mBattleFightReady == false)
        {
            return null;
        }

        if (m_AudioClipDic == null)
        {
            return null;
        }

        if (m_AudioClipDic.ContainsKey(aduioname))
        {
            return m_AudioClipDic[aduioname];
        }
        else
        {
            Debug.LogWarning("GetAudioClip == null, name = " + aduioname);
            return null;
        }
    }

    AudioClip GetResArtifactAudioClip(string aduioname)
    {
        if (mBattleFightReady == false)
        {
            return null;
        }

        if (m_AudioClipDic == null)
        {
            return null;
        }

        if (m_AudioClipDic.ContainsKey(aduioname))
        {
            return m_AudioClipDic[aduioname];
        }
        else
        {
            Debug.LogWarning("GetAudioClip == null, name = " + aduioname);
            return null;
        }
    }

    /// <summary>
    /// Prefers the cache, otherwise loads from BGMResourcePath plus the name. A loaded clip is not
    /// added to the cache, so each uncached request loads it again.
    /// </summary>
    AudioClip GetResGBMAudioClip(string aduioname)
    {
        if (m_AudioClipDic != null)
        {
            if (m_AudioClipDic.Count > 0)
            {
                if (m_AudioClipDic.ContainsKey(aduioname))
                {
                    return m_AudioClipDic[aduioname];
                }

            }
        }


        AudioClip objRet = ResourceLoad.LoadResource<AudioClip>(SoundController.BGMResourcePath + aduioname);

        return objRet;
    }

    /// <summary>
    /// Always loops regardless of isloop. When music is switched off, the source is still created
    /// and then paused, so BGMReplay can resume it later.
    /// </summary>
    void PlayBGMAudioClip(AudioClip audioClip, float volume = 1.0f, bool isloop = false, string name = null)
    {
        if (audioClip == null)
        {
            return;
        }

        //创建新物体，附加AudioSource播放声音
        GameObject go = new GameObject(name);
        go.transform.parent = transform;
        AudioSource source = go.AddComponent<AudioSource>();
        source.clip = audioClip;
        source.volume = volume;
        source.loop = true;
        source.pitch = 1f;
        source.Play();

        BGMAudioSource = source;
        if (!mBGMIsOpen)
        {
            BGMPause();
        }
    }

    /// <summary>
    /// Unlike the BGM helper, this honours isloop and reads the on/off switch from the sound
    /// manager rather than from mEffectIsOpen.
    /// </summary>
    void PlayEffectBGMAudioClip(AudioClip audioClip, float volume = 1.0f, bool isloop = false, string name = null)
    {
        if (audioClip == null)
        {
            return;
        }

        //创建新物体，附加AudioSource播放声音
        GameObject go = new GameObject(name);
        go.transform.parent = transform;
        AudioSource source = go.AddComponent<AudioSource>();
        source.clip = audioClip;
        source.volume = volume;
        source.loop = isloop;
        source.pitch = 1f;
        source.Play();

        mEffectBGMSource = source;
        if (!LuaHelper.GetSoundManager().EffectIsOpen)
        {
            EffectBGMPause();
        }
    }

    void PlayOnceBGMAudioClip(AudioClip audioClip, float volume = 1.0f, string name = null)
    {
        PlayBGMAudioClip(audioClip, volume, false, (name != null) ? name : "BGMSound");
    }

    void PlayLoopBGMAudioClip(AudioClip audioClip, float volume = 1.0f, string name = null)
    {
        PlayBGMAudioClip(audioClip, volume, true, (name != null) ? name : "LoopSound");
    }

    void PlayOnceEffectBGMAudioClip(AudioClip audioClip, float volume = 1.0f, string name = null)
    {
        PlayEffectBGMAudioClip(audioClip, volume, false, (name != null) ? name : "EffectBGMSound");
    }

    void PlayLoopEffectBGMAudioClip(AudioClip audioClip, float volume = 1.0f, string name = null)
    {
        PlayEffectBGMAudioClip(audioClip, volume, true, (name != null) ? name : "EffectLoopSound");
    }
    //播放一次就销毁
    void PlayClip3DOneShot(string audioname, AudioClip audioClip, AudioSource source, int nPriority, float volume = 1.0f, string name = null)
    {
        // A free pooled source is one whose component is disabled; it is enabled here to claim it.
        // If every pooled source is busy, nothing plays and no count changes.
        if (audioClip == null)
        {
            return;
        }

       

        AudioSource _tmpsource = null;

        int nIndex = 0;

        for (nIndex = 0; nIndex < mPreAudioSourceList.Count; nIndex++)
        {
            if (mPreAudioSourceList[nIndex].enabled == false)
            {
                _tmpsource = mPreAudioSourceList[nIndex];
                _tmpsource.enabled = true;
                break;
            }
        }

        if (_tmpsource == null)
        {
            return;
        }

        _tmpsource.gameObject.transform.position = source.gameObject.transform.position;
        _tmpsource.pitch = 1f;
        // A blend of 0.5 mixes 2D and 3D sound, and the clip attenuates with distance between 25
        // and 75 units from the listener.
        _tmpsource.spatialBlend = 0.5f;
        _tmpsource.volume = volume;
        _tmpsource.minDistance = 25f;
        _tmpsource.maxDistance = 75f;
        _tmpsource.clip = audioClip;
        _tmpsource.Play();

        LastAudioSource = source;
        // The per-name entry already exists here because both callers add it before calling.
        AudioDictionary[audioname]++;

        mAllCurAudioCount++;


        RefreshAudioCount(nPriority, true);

        // The recovery coroutine, after the clip's length, releases the counters and disables the
        // source so the pool can hand it out again.
        System.Collections.IEnumerator enumerator = PlayClipEndRecovery(audioClip, _tmpsource);
        StartCoroutine(enumerator);

        //add  temp data
        AddAudioDataDicData(audioname, _tmpsource, audioClip, nPriority, enumerator);
    }

    /// <summary>
    /// Reusing a source first cancels its pending end timer and releases whatever was tracked on
    /// it, so counters are not released twice and an old timer cannot stop the new clip.
    /// </summary>
    void PlayClip3D(string audioname, AudioClip audioClip, AudioSource source, int nPriority, bool nIsLoop = false , float volume = 1.0f, string name = null)
    {
        if (audioClip == null || source == null || source.gameObject == null)
        {
            return;
        }

        Coroutine endTimer;
        if (m3DEndTimers.TryGetValue(source, out endTimer))
        {
            StopCoroutine(endTimer);
            m3DEndTimers.Remove(source);
        }
        StopClip3D(source);

        AddAudioDataDicData(audioname, source, audioClip, nPriority);

        source.pitch = 1f;
        source.spatialBlend = 0.5f;
        source.volume = volume;
        source.minDistance = 25f;
        source.maxDistance = 75f;

        source.clip = audioClip;
        source.loop = nIsLoop;
        source.Play();

        LastAudioSource = source;
        AudioDictionary[audioname]++;

        mAllCurAudioCount++;

        RefreshAudioCount(nPriority, true);

        if (!nIsLoop)
        {
            // One timer per source is kept in m3DEndTimers so a replay on the same source can
            // cancel it.
            m3DEndTimers[source] = StartCoroutine(stopclip3d(source, audioClip));
        }
    }

    /// <summary>
    /// Finds the tracked entry by the clip's name, so it only finds entries whose mAudioDataDic
    /// key, the audioname, equals the clip name, as happens when clips come from the name cache. On
    /// a match it stops the source, releases the name, total and priority counts, resets the data
    /// struct and removes the entry.
    /// </summary>
    public void StopClip3D(AudioSource source, bool nflat = false)
    {
        if (source == null)
        {
            return;
        }

        AudioClip clip = source.clip;
        if (clip != null)
        {
            string sClipName = clip.name;
            if (sClipName != null && sClipName != string.Empty)
            {
                if (mAudioDataDic.ContainsKey(sClipName))
                {
                    List<AudioDataStruct> listAudioData = mAudioDataDic[sClipName];
                    for (int i = 0; i < listAudioData.Count; i++)
                    {
                        if (listAudioData[i].mAudioSource != null && listAudioData[i].mAudioSource == source)
                        {
                            source.Stop();
                            source.clip = null;

                            Play3DClipEnd(sClipName, listAudioData[i].mPriority);
                            ReturnAudioData(listAudioData[i]);

                            mAudioDataDic[sClipName].RemoveAt(i);
                            break;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Checking that the source still holds the same clip keeps a late timer from stopping a
    /// different sound that was started on that source since.
    /// </summary>
    IEnumerator stopclip3d(AudioSource source, AudioClip audioClip)
    {
        if (source == null || audioClip == null)
        {
            yield break;
        }
        // WaitForSeconds counts scaled time, so multiplying by timeScale waits the clip's real
        // length: a 2-second clip at timeScale 2 waits 4 scaled seconds, which is 2 real seconds.
        yield return new WaitForSeconds(audioClip.length * Time.timeScale);

        m3DEndTimers.Remove(source);
        if (source != null && source.clip == audioClip)
        {
            StopClip3D(source);
        }
    }

    /// <summary>
    /// Keeps at most one entry per source under each name: a source already listed has its entry
    /// updated in place, and otherwise a pooled data struct is appended.
    /// </summary>
    void AddAudioDataDicData(string audioname, AudioSource source, AudioClip audioClip, int nPriority, System.Collections.IEnumerator enumerator = null)
    {
        if (mAudioDataDic.ContainsKey(audioname))
        {
            List<AudioDataStruct> listAudioData = mAudioDataDic[audioname];
            bool bFlag = false;
            for (int i = 0; i < listAudioData.Count; i++)
            {
                if (listAudioData[i].mAudioSource != null && listAudioData[i].mAudioSource == source)
                {
                    AudioDataStruct tmpAudioData = listAudioData[i];
                    tmpAudioData.mPriority = nPriority;
                    tmpAudioData.mAudioClip = audioClip;
                    tmpAudioData.mAudioSource = source;
                    tmpAudioData.mIEnumerator = enumerator;

                    // The element is read out, changed and stored back at index i so that the list
                    // holds the updated values.
                    mAudioDataDic[audioname][i] = tmpAudioData;

                    bFlag = true;
                    break;
                }
            }
            if (!bFlag)
            {
                AudioDataStruct tAudioData = GetAudioData(nPriority, audioClip, source, enumerator);
                mAudioDataDic[audioname].Add(tAudioData);
            }
        }
        else
        {
            List<AudioDataStruct> tempList = new List<AudioDataStruct>();

            AudioDataStruct tAudioData = GetAudioData(nPriority, audioClip, source, enumerator);

            tempList.Add(tAudioData);

            mAudioDataDic.Add(audioname, tempList);
        }
    }

    /// <summary>
    /// Replays the clip with PlayOneShot every clip length by starting itself again. The chain only
    /// ends when the clip or source becomes null or the coroutines are stopped.
    /// </summary>
    IEnumerator PlayClip3DLoopIE(float delay, AudioClip audioClip, AudioSource source, float volume)
    {
        yield return new WaitForSeconds(delay);

        if (audioClip != null && source != null)
        {
            source.pitch = 1f;
            source.spatialBlend = 0.5f;
            source.volume = volume;
            source.minDistance = 25f;
            source.maxDistance = 75f;
            source.PlayOneShot(audioClip);

            LastAudioSource = source;

            StartCoroutine(PlayClip3DLoopIE(audioClip.length * Time.timeScale, audioClip, source, volume));
        }
    }

    /// <summary>
    /// Sets spatialBlend to 0 so the clip plays fully 2D on the caller's source, replacing that
    /// source's current clip.
    /// </summary>
    void PlayClip2D(AudioClip audioClip, AudioSource source, float volume = 1.0f, string name = null)
    {
        if (audioClip == null)
        {
            return;
        }
        source.pitch = 1f;
        source.spatialBlend = 0f;
        source.volume = volume;
        source.clip = audioClip;
        source.Play();
    }

    IEnumerator PlayClipEndRecovery(AudioClip audioclip, AudioSource source)
    {
        if (source == null || audioclip == null)
        {
            yield break;
        }
        yield return new WaitForSeconds(audioclip.length * Time.timeScale);

        StopClip3D(source);

        // Disabling comes after StopClip3D so the source is only marked free once its tracking has
        // been released.
        source.enabled = false;
    }

    /// <summary>
    /// Refuses when the arrays are null, as after GameOverStop, or when the priority is beyond the
    /// arrays' length; otherwise it allows the play while the current count is below that
    /// priority's cap.
    /// </summary>
    bool CheckCurPriorityCount(int nPriority)
    {
        if (mPriorityCurCount == null || mPriorityMaxCount == null)
        {
            return false;
        }

        if (nPriority >= mPriorityCurCount.Length || nPriority >= mPriorityMaxCount.Length)
        {
            return false;
        }

        if(mPriorityCurCount[nPriority] >= mPriorityMaxCount[nPriority])
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Reports busy while the name's window count is above zero. With no dictionary, nothing is
    /// throttled.
    /// </summary>
    bool CheckIsSameTimeSameAudio(string audioName)
    {
        if (mSameAudioDictionary == null)
        {
            return false;
        }
        if (mSameAudioDictionary.ContainsKey(audioName))
        {
            if (mSameAudioDictionary[audioName] > 0)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// The add and remove calls are paired by SameTimeSameAudioTimeEnd, so the count returns to
    /// zero mSameTime seconds after the last play; remove on an unknown name does nothing.
    /// </summary>
    void RefreshSameTimeSameAudioDic(string audioName, bool nIsAdd)
    {
        if (mSameAudioDictionary == null)
        {
            return;
        }

        if (nIsAdd)
        {
            if (mSameAudioDictionary.ContainsKey(audioName))
            {
                mSameAudioDictionary[audioName]++;
            }
            else
            {
                mSameAudioDictionary.Add(audioName, 1);
            }
        }
        else
        {
            if (mSameAudioDictionary.ContainsKey(audioName))
            {
                mSameAudioDictionary[audioName]--;
            }
        }

    }


    IEnumerator SameTimeSameAudioTimeEnd(float delay, string audioName)
    {
        yield return new WaitForSeconds(delay);

        RefreshSameTimeSameAudioDic(audioName, false);
    }

    /// <summary>
    /// Silently ignores out-of-range priorities, matching the bounds check in
    /// CheckCurPriorityCount.
    /// </summary>
    void RefreshAudioCount(int nPriority, bool nIsAdd)
    {
        if (mPriorityCurCount == null || mPriorityMaxCount == null)
        {
            return;
        }

        if (nPriority >= mPriorityCurCount.Length || nPriority >= mPriorityMaxCount.Length)
        {
            return;
        }

        if (nIsAdd)
        {
            mPriorityCurCount[nPriority]++;
        }
        else
        {
            mPriorityCurCount[nPriority]--;
        }
    }

    /// <summary>
    /// After the clip's length, lowers the per-name count and drops the key at zero so a later
    /// request starts again from a fresh entry. The total count is clamped so it never goes below
    /// zero.
    /// </summary>
    IEnumerator PlayClipEnd(AudioClip audioclip, string audioname)
    {
        if (audioclip != null)
        {
            yield return new WaitForSeconds(audioclip.length * Time.timeScale);
            AudioDictionary[audioname]--;

            if (AudioDictionary[audioname] <= 0)
            {
                AudioDictionary.Remove(audioname);
            }

            mAllCurAudioCount--;
            if (mAllCurAudioCount < 0)
            {
                mAllCurAudioCount = 0;
            }
        }
    }

    /// <summary>
    /// Timed form of the release below: it also waits for the clip's length and removes the name
    /// once its count reaches zero.
    /// </summary>
    IEnumerator Play3DClipEnd(AudioClip audioclip, string audioname, int nPriority)
    {
        if (audioclip != null)
        {
            yield return new WaitForSeconds(audioclip.length * Time.timeScale);
            AudioDictionary[audioname]--;

            if (AudioDictionary[audioname] <= 0)
            {
                AudioDictionary.Remove(audioname);
            }

            mAllCurAudioCount--;
            if (mAllCurAudioCount < 0)
            {
                mAllCurAudioCount = 0;
            }

            RefreshAudioCount(nPriority, false);
        }
    }

    /// <summary>
    /// Immediate release used by StopClip3D. Unlike the timed versions, it leaves a zero-count key
    /// in AudioDictionary, which later requests reuse.
    /// </summary>
    void Play3DClipEnd(string audioname, int nPriority)
    {
        AudioDictionary[audioname]--;

        mAllCurAudioCount--;
        if (mAllCurAudioCount < 0)
        {
            mAllCurAudioCount = 0;
        }
        RefreshAudioCount(nPriority, false);
    }

    /// <summary>
    /// Hands out the first pooled struct whose mEnable is false. When all are in use, it creates a
    /// new one and appends it, so the pool grows with demand rather than refusing.
    /// </summary>
    AudioDataStruct GetAudioData(int nPriority = 0, AudioClip audioClip = null, AudioSource source = null, System.Collections.IEnumerator enumerator = null)
    {
        for (int i = 0; i < mPreAudioDataList.Count; i++)
        {
            if (mPreAudioDataList[i].mEnable == false)
            {
                mPreAudioDataList[i].SetAudioData(true, nPriority, audioClip, source, enumerator);
                return mPreAudioDataList[i];
            }
        }
        AudioDataStruct tAudioData = new AudioDataStruct();
        InitAudioData(ref tAudioData);
        tAudioData.SetAudioData(true, nPriority, audioClip, source, enumerator);
        mPreAudioDataList.Add(tAudioData);
        return tAudioData;
    }
    void ReturnAudioData(AudioDataStruct audioDataStruct)
    {
        InitAudioData(ref audioDataStruct);
    }

    void InitAudioData(ref AudioDataStruct audioData)
    {
        audioData.mIEnumerator = null;
        audioData.mAudioSource = null;
        audioData.mAudioClip = null;
        audioData.mEnable = false;
        audioData.mUid = 0;
        audioData.mSid = 0;
        audioData.mPriority = 0;
    }

    #region 战斗接口
    public void SetBattleFightReady(bool flag)
    {
        mBattleFightReady = true;
    }
    #endregion


    #region 部队接口

    /// <summary>
    /// Loads and caches the clip by address, including a null result, so a failed address is not
    /// loaded again. All unit voices share one "CorpsVoice" source, so a new non-one-shot voice
    /// cuts off the previous one.
    /// </summary>
    public void PlayCorpsVoice(string ResAddr, bool isOneShot = false)
    {
        if (ResourceLoad.CheckIsInBasicLevel())
        {
            return;
        }
        AudioClip lastVoice = null;
        if (corpsVoiceList.ContainsKey(ResAddr))
        {
            lastVoice = corpsVoiceList[ResAddr];
        }
        else
        {
            lastVoice = ResourceLoad.LoadResource<AudioClip>(ResAddr);
            corpsVoiceList.Add(ResAddr, lastVoice);
        }

        if (lastVoice != null)
        {
            if (mUIVoiceDic == null)
            {
                mUIVoiceDic = new Dictionary<string, AudioSource>();
            }
            AudioSource mLastMusic = null;
            mUIVoiceDic.TryGetValue("CorpsVoice", out mLastMusic);
            if (mLastMusic == null)
            {
                GameObject go = new GameObject("CorpsVoice");
                go.transform.parent = transform;
                mLastMusic = go.AddComponent<AudioSource>();
                mUIVoiceDic.Add("CorpsVoice", mLastMusic);
            }

            // With effects switched off, the voice still plays at volume zero rather than being
            // skipped.
            if (!mEffectIsOpen)
            {
                mLastMusic.volume = 0f;
            }
            else
            {
                mLastMusic.volume = mEffectVolume;
            }

            mLastMusic.loop = false;

            if (isOneShot)
            {
                mLastMusic.PlayOneShot(lastVoice);
            }
            else
            {
                mLastMusic.clip = lastVoice;
                mLastMusic.Play();
            }

        }
    }
    #endregion

    #region UI
    /// <summary>
    /// Shares the clip cache with unit voices but keeps one source per address, so different UI
    /// sounds can overlap while a repeat of the same address restarts it.
    /// </summary>
    public void PlayUISound(string ResAddr, bool isOneShot = false)
    {
        if (ResourceLoad.CheckIsInBasicLevel())
        {
            return;
        }
        AudioClip lastVoice = null;
        if (corpsVoiceList.ContainsKey(ResAddr))
        {
            lastVoice = corpsVoiceList[ResAddr];
        }
        else
        {
            lastVoice = ResourceLoad.LoadResource<AudioClip>(ResAddr);
            corpsVoiceList.Add(ResAddr, lastVoice);
        }

        if (lastVoice != null)
        {
            if (mUIVoiceDic == null)
            {
                mUIVoiceDic = new Dictionary<string, AudioSource>();
            }
            AudioSource mLastMusic = null;
            mUIVoiceDic.TryGetValue(ResAddr, out mLastMusic);
            if (mLastMusic == null)
            {
                GameObject go = new GameObject("UISound");
                go.transform.parent = transform;
                mLastMusic = go.AddComponent<AudioSource>();
                mUIVoiceDic.Add(ResAddr, mLastMusic);
            }

            if (!mEffectIsOpen)
            {
                mLastMusic.volume = 0f;
            }
            else
            {
                mLastMusic.volume = mEffectVolume;
            }

            mLastMusic.loop = false;

            if (isOneShot)
            {
                mLastMusic.PlayOneShot(lastVoice);
            }
            else
            {
                mLastMusic.clip = lastVoice;
                mLastMusic.Play();
            }

        }
    }
    #endregion

    #region soundNew
    /// <summary>
    /// Stops only a source that is playing; the source stays in the dictionary for reuse by the
    /// next PlayUISound with the same address.
    /// </summary>
    public void StopUISound(string ResAddr)
    {
        if (mUIVoiceDic != null && mUIVoiceDic.ContainsKey(ResAddr))
        {
            AudioSource lastAudio = mUIVoiceDic[ResAddr];
            if (lastAudio != null && lastAudio.isPlaying)
            {
                lastAudio.Stop();
            }
        }
    }
    #endregion

    /// <summary>
    /// Also stops the shared unit-voice source, since it is stored in the same dictionary under
    /// "CorpsVoice".
    /// </summary>
    public void StopAllUISound()
    {
        if (mUIVoiceDic != null && mUIVoiceDic.Count > 0)
        {
            foreach (var item in mUIVoiceDic)
            {
                AudioSource lastAudio = item.Value;
                if (lastAudio != null && lastAudio.isPlaying)
                {
                    lastAudio.Stop();
                }
            }
        }
    }
}
