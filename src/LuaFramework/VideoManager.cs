/*
 * Wraps a MediaPlayer so that a video can be shown in a FairyGUI loader. InitVideoObj must run
 * first: it adds the player and stores the loader, and LoadVideo, play, stop and loop all use that
 * player. Player events set isFirstFrameReady and forward named window events to Lua. While the
 * flag is set, Update copies the player's current texture into the loader on every frame; when the
 * player reports no video, the loader's texture is disposed.
 */
using LuaFramework;
using UnityEngine;
using UnityEngine.Events;

using RenderHeads.Media.AVProVideo;
using Mina;

namespace LuaFramework
{
public partial class VideoManager : MonoBehaviour {

	// Use this for initialization
	void Start ()
    {
		
	}

    // 处理视频加载
    public void OnMediaPlayerEvent(MediaPlayer mp, MediaPlayerEvent.EventType et, ErrorCode errorCode)
    {
        Debug.Log("public void OnMediaPlayerEvent() " + et);

        // ReadyToPlay and FinishedPlaying clear the flag, so Update stops pushing frames; only
        // FirstFrameReady sets it. Each of these three cases also fires its own event name to Lua.
        switch (et)
        {
            case MediaPlayerEvent.EventType.ReadyToPlay:
                isFirstFrameReady = false;
                Mina.Event.fireOut("onWindEventToLua", new object[] { "WND_EVENT_VIDEO_FIRSTFRAMEREADY", new object() });
                break;
            case MediaPlayerEvent.EventType.Started:
                break;
            case MediaPlayerEvent.EventType.FirstFrameReady:
                isFirstFrameReady = true;
                Mina.Event.fireOut("onWindEventToLua", new object[] { "WND_EVENT_VIDEO_READYFIRSTFRAME", new object() });
                break;
            case MediaPlayerEvent.EventType.MetaDataReady:
                break;
            case MediaPlayerEvent.EventType.FinishedPlaying:
                isFirstFrameReady = false;
                Mina.Event.fireOut("onWindEventToLua", new object[] { "WND_EVENT_VIDEO_FINISHEDPLAYING", new object() });
                break;
        }
    }

    public void InitVideoObj(GameObject obj, FairyGUI.GLoader loader)
    {
        Debug.Log("public void InitVideoObj(GameObject obj, FairyGUI.GLoader loader)");
        pLoader = loader;

        _mediaPlayer = obj.AddComponent<MediaPlayer>();
        // Auto-open is turned off, so nothing loads until LoadVideo opens a file explicitly.
        _mediaPlayer.m_AutoOpen = false;

        _mediaPlayer.Events.AddListener(new UnityAction<MediaPlayer, MediaPlayerEvent.EventType, ErrorCode>(OnMediaPlayerEvent));
    }

    public void LoadVideo(string filePath, bool url = false)
    {
        Debug.Log("public void LoadVideo(string filePath, bool url = false) " + filePath + "url: " + url);

        // 是否是url
        if(!url)
        {
            // A path that is not a URL is resolved relative to the StreamingAssets folder; a URL
            // or absolute path is used unchanged.
            _nextVideoLocation = MediaPlayer.FileLocation.RelativeToStreamingAssetsFolder;
        }
        else
        {
            _nextVideoLocation = MediaPlayer.FileLocation.AbsolutePathOrURL;
        }
        _nextVideoPath = filePath;

        // Whether playback starts at once follows the player's own m_AutoStart setting; a failed
        // open is only logged, and the previous state is kept.
        bool bOpenSuccess = _mediaPlayer.OpenVideoFromFile(_nextVideoLocation, _nextVideoPath, _mediaPlayer.m_AutoStart);
        if (!bOpenSuccess)
        {
            Debug.LogError("Failed to open video!");
        }
    }

    public void playLoadVideo()
    {
        if (!_mediaPlayer.Control.IsPlaying())
        {
            _mediaPlayer.Control.Play();
        }
	}

	public void stopLoadVideo(){
		if(_mediaPlayer.Control.IsPlaying()){
			_mediaPlayer.Control.Stop();
		}
	}

    public void setLoadVideoLoop(bool bLoop)
    {
         _mediaPlayer.Control.SetLooping(bLoop);
    }

    public void releaseGloaderTexture()
    {
        if (pLoader.texture != null)
        {
            // The texture is disposed and then set to null, so a second call finds null and does
            // nothing.
            pLoader.texture.Dispose();
            pLoader.texture = null;
        }
    }

	// Update is called once per frame
	void Update ()
    {
        // 如果视频不存在，那么清空视频加载器
        if (_mediaPlayer && _mediaPlayer.Info != null && !_mediaPlayer.Info.HasVideo())
        {
            // Each frame where the player's info reports no video, any texture still on the loader
            // is released.
            releaseGloaderTexture();
        }

        if (_mediaPlayer && _mediaPlayer.TextureProducer != null && isFirstFrameReady)
        {
            Texture texture = _mediaPlayer.TextureProducer.GetTexture();
            if (texture != null && isFirstFrameReady)
            {
                // Each frame creates a new NTexture around the player's current texture and
                // assigns it to the loader.
                pLoader.texture = new FairyGUI.NTexture(texture);
            }
        }
	}
}
}
