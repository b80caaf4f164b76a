// Stand-in for UnityEngine.AudioClip and AudioSource: nothing is heard; a source keeps its settings and its play position, which runs with the frame until the clip ends.
namespace UnityEngine
{
    public sealed class AudioClip : Object
    {
        public delegate void PCMReaderCallback(float[] data);
        public delegate void PCMSetPositionCallback(int position);

        public float length { get; set; }

        /// <summary>A clip file's length: a RIFF/WAVE file's data size over its byte rate; 0 for other files.</summary>
        internal static float LengthOf(byte[] file)
        {
            if (file.Length < 12 || System.Text.Encoding.ASCII.GetString(file, 0, 4) != "RIFF" || System.Text.Encoding.ASCII.GetString(file, 8, 4) != "WAVE") return 0f;
            int byteRate = 0;
            for (int at = 12; at + 8 <= file.Length; )
            {
                string id = System.Text.Encoding.ASCII.GetString(file, at, 4);
                int size = System.BitConverter.ToInt32(file, at + 4);
                if (id == "fmt " && at + 20 <= file.Length) byteRate = System.BitConverter.ToInt32(file, at + 16);
                else if (id == "data") return byteRate > 0 ? (float)size / byteRate : 0f;
                at += 8 + size + (size & 1);
            }
            return 0f;
        }
    }

    public sealed class AudioSource : Behaviour
    {
        bool m_playing;
        bool m_paused;

        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;
        public float pitch { get; set; } = 1f;
        public bool loop { get; set; }
        public float spatialBlend { get; set; }
        public float minDistance { get; set; } = 1f;
        public float maxDistance { get; set; } = 500f;
        public float time { get; set; }

        public bool isPlaying { get { return m_playing && !m_paused; } }

        public void Play()
        {
            time = 0f;
            m_playing = clip != null;
            m_paused = false;
        }

        public void Stop()
        {
            m_playing = false;
            m_paused = false;
            time = 0f;
        }

        public void Pause() { if (m_playing) m_paused = true; }
        public void UnPause() { m_paused = false; }

        // A one-shot plays over whatever the source plays and does not change its state.
        public void PlayOneShot(AudioClip clip) { }

        void Update()
        {
            if (!isPlaying) return;
            time += Time.deltaTime * pitch;
            float len = clip != null ? clip.length : 0f;
            if (time < len) return;
            if (loop && len > 0f) time %= len;
            else Stop();
        }
    }
}
