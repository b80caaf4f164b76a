// Stand-in for AVPro Video (RenderHeads.Media.AVProVideo): a MediaPlayer that opens a local file and plays it on the frame clock (the clip is not decoded; every clip lasts ClipSeconds).
using System.IO;
using UnityEngine;

namespace RenderHeads.Media.AVProVideo
{
    public enum ErrorCode
    {
        None = 0,
        LoadFailed = 100,
    }

    public partial class MediaPlayerEvent
    {
        public enum EventType
        {
            MetaDataReady,
            ReadyToPlay,
            Started,
            FirstFrameReady,
            FinishedPlaying,
            Error,
        }
    }

    public interface IMediaControl
    {
        bool IsPlaying();
        void Play();
        void Stop();
        void SetLooping(bool bLooping);
    }

    public interface IMediaInfo
    {
        bool HasVideo();
    }

    public interface IMediaProducer
    {
        Texture GetTexture(int index = 0);
    }

    public class MediaPlayer : MonoBehaviour
    {
        public enum FileLocation
        {
            AbsolutePathOrURL,
            RelativeToStreamingAssetsFolder,
        }

        /// <summary>Placeholder length of every clip, in seconds.</summary>
        public const float ClipSeconds = 2f;

        public bool m_AutoOpen = true;
        public bool m_AutoStart = true;

        MediaPlayerEvent m_events;
        Playback m_playback;

        public MediaPlayerEvent Events { get { return m_events ?? (m_events = new MediaPlayerEvent()); } }
        public IMediaControl Control { get { return m_playback; } }
        public IMediaInfo Info { get { return m_playback; } }
        public IMediaProducer TextureProducer { get { return m_playback; } }

        /// <summary>Opens the file (under StreamingAssets, or the path as given); false and an Error event when it is
        /// not there. The clip's events follow from the next frame on.</summary>
        public bool OpenVideoFromFile(FileLocation location, string path, bool autoPlay = true)
        {
            string fullPath = path;
            if (location == FileLocation.RelativeToStreamingAssetsFolder) fullPath = Path.Combine(Application.streamingAssetsPath, path);
            // A URL fails here because no file exists by that name, unlike AVPro, which can open
            // the AbsolutePathOrURL location as a URL.
            if (string.IsNullOrEmpty(path) || !File.Exists(fullPath))
            {
                m_playback = null;
                Events.Invoke(this, MediaPlayerEvent.EventType.Error, ErrorCode.LoadFailed);
                return false;
            }
            m_playback = new Playback { autoPlay = autoPlay };
            return true;
        }

        void Update()
        {
            Playback p = m_playback;
            if (p == null) return;
            if (!p.metaData)
            {
                p.metaData = true;
                Events.Invoke(this, MediaPlayerEvent.EventType.MetaDataReady, ErrorCode.None);
                Events.Invoke(this, MediaPlayerEvent.EventType.ReadyToPlay, ErrorCode.None);
                if (p.autoPlay) p.Play();
            }
            if (!p.playing || p != m_playback) return;
            if (!p.started)
            {
                p.started = true;
                Events.Invoke(this, MediaPlayerEvent.EventType.Started, ErrorCode.None);
            }
            if (p.frame == null)
            {
                // The frame is a blank 16x16 texture that never changes, unlike AVPro, whose
                // texture holds the decoded video frames.
                p.frame = new Texture2D(16, 16);
                Events.Invoke(this, MediaPlayerEvent.EventType.FirstFrameReady, ErrorCode.None);
            }
            p.time += Time.deltaTime;
            if (p.time < ClipSeconds) return;
            if (p.looping)
            {
                p.time %= ClipSeconds;
                return;
            }
            p.time = ClipSeconds;
            p.playing = false;
            p.finished = true;
            Events.Invoke(this, MediaPlayerEvent.EventType.FinishedPlaying, ErrorCode.None);
        }

        sealed class Playback : IMediaControl, IMediaInfo, IMediaProducer
        {
            public bool autoPlay, metaData, playing, started, looping, finished;
            public float time;
            public Texture2D frame;

            public bool IsPlaying() { return playing; }
            public void Play()
            {
                if (finished) { time = 0f; finished = false; }
                if (!playing) started = false;
                playing = true;
            }
            public void Stop() { playing = false; }
            public void SetLooping(bool bLooping) { looping = bLooping; }
            /// <summary>
            /// True once metadata is ready, whatever the file holds, unlike AVPro, which reports
            /// whether the media has a video track.
            /// </summary>
            public bool HasVideo() { return metaData; }
            public Texture GetTexture(int index = 0) { return frame; }
        }
    }
}
