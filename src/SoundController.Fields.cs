using System.Collections.Generic;
using UnityEngine;
using LuaFramework;

public partial class SoundController
{
    /// <summary>Which cache a sound is loaded into and released with.</summary>
    public enum eResType
    {
        BGM,
        UI,
        Battle,
        BattleCommon,
        Artifact,
    }

    /// <summary>Priority of a pooled sound; each level has its own cap of playing sources. Max is the count.</summary>
    public enum ePriority
    {
        ePriority_Low,
        ePriority_Mid,
        ePriority_High,
        ePriority_VHigh,
        Max,
    }

    /// <summary>The scene whose sounds are loaded.</summary>
    public enum eSecenceResType
    {
        None,
    }

    /// <summary>Resource folder of the background music.</summary>
    public static string BGMResourcePath = "Sound/BGM/";

    /// <summary>How many times each sound is playing now (at most a few at once).</summary>
    public Dictionary<string, int> AudioDictionary = new Dictionary<string, int>();
    /// <summary>How many copies of a sound started in the same short window.</summary>
    public Dictionary<string, int> mSameAudioDictionary = new Dictionary<string, int>();
    internal Dictionary<string, List<AudioDataStruct>> mAudioDataDic = new Dictionary<string, List<AudioDataStruct>>();
    /// <summary>The end timer of the play running on each 3D source.</summary>
    Dictionary<AudioSource, Coroutine> m3DEndTimers = new Dictionary<AudioSource, Coroutine>();
    /// <summary>The last voice source per corps voice resource.</summary>
    public Dictionary<string, AudioClip> corpsVoiceList = new Dictionary<string, AudioClip>();
    public float mPreBGMVolume;
    public AudioSource BGMAudioSource;
    public AudioSource LastAudioSource;
    static bool _applicationIsQuitting;
    static SoundController instance;
    public int mAllCurAudioCount;
    /// <summary>Size of the battle source pool, and the cap of Low and Mid sounds (High has 16, VHigh 5).</summary>
    public int mAllMaxAudioCount = 30;
    public GameObject mAudioResourceObj;
    public bool mBGMIsOpen;
    public AudioClip mBGMResource;
    public float mBGMVolume;
    public bool mBattleFightReady;
    public AudioClip mEffectBGMResource;
    public AudioSource mEffectBGMSource;
    public bool mEffectIsOpen;
    public float mEffectVolume;
    public bool mIsCreateSoundObj;
    internal List<AudioDataStruct> mPreAudioDataList;
    public List<AudioSource> mPreAudioSourceList;
    public int[] mPriorityCurCount;
    public int[] mPriorityMaxCount;
    /// <summary>Seconds after a play during which the same sound name is not started again.</summary>
    public float mSameTime = 0.1f;
    public SoundController.eSecenceResType mSecenceResType;
    public Dictionary<string, AudioSource> mUIVoiceDic;
    public Dictionary<string, AudioClip> m_AudioClipDic;
    public Dictionary<string, bool> m_AudioResourceFlagDic;
}
