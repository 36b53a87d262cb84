// Stand-in for Unity's audio: AudioClip, AudioSource (reports what it plays as [sound] lines), AudioListener.
namespace UnityEngine
{
    /// <summary>A sound asset; here only its name (no samples).</summary>
    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        [SerializeField] AudioClip m_Clip;
        [SerializeField] float m_Volume = 1f;
        [SerializeField] float m_Pitch = 1f;
        [System.NonSerialized] float m_Time;
        [System.NonSerialized] bool m_IsPlaying;
        [SerializeField] bool m_PlayOnAwake = true;

        public AudioClip clip
        {
            get => m_Clip;
            set => m_Clip = value;
        }

        public float volume
        {
            get => m_Volume;
            set => m_Volume = Mathf.Clamp01(value);
        }

        public float pitch
        {
            get => m_Pitch;
            set => m_Pitch = value;
        }

        /// <summary>Playback position in seconds (kept, not advanced: there is no sound device).</summary>
        public float time
        {
            get => m_Time;
            set => m_Time = value;
        }

        public bool isPlaying => m_IsPlaying;

        public void Play()
        {
            if (m_Clip == null) return;
            m_IsPlaying = true;
            Host.Print("sound", "play " + m_Clip.name);
        }

        public void Stop()
        {
            if (!m_IsPlaying) return;
            m_IsPlaying = false;
            Host.Print("sound", "stop " + (m_Clip == null ? "" : m_Clip.name));
        }

        /// <summary>As Unity: an enabled source plays its clip (Play On Awake), a disabled one stops.</summary>
        void OnEnable()
        {
            if (m_PlayOnAwake) Play();
        }

        void OnDisable() => Stop();

        public void PlayOneShot(AudioClip clip) => PlayOneShot(clip, 1f);

        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
            if (clip == null) return;
            Host.Print("sound", "oneshot " + clip.name);
        }
    }

    /// <summary>The ears of the scene (on the camera).</summary>
    public class AudioListener : Behaviour { }
}
