// Stand-in for Unity's UnityEngine.AudioSource, AudioClip and AudioListener (host engine, not rebuilt). Nothing is heard;
// each source remembers what it was told and prints "[audio] Object: clip" when it starts a clip.
// isPlaying is true after Play until Stop/Pause, or until a clip of known length ends.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum AudioRolloffMode { Logarithmic = 0, Linear = 1, Custom = 2 }

    public sealed class AudioClip : Object
    {
        float[] m_Data;
        public AudioClip() { }
        public AudioClip(string name, float length = 0f) { this.name = name; frequency = 44100; channels = 1; samples = (int)(length * 44100); }
        public int samples { get; private set; }
        public int frequency { get; private set; }
        public int channels { get; private set; }
        /// <summary>Seconds (0 for a placeholder of unknown length).</summary>
        public float length => frequency > 0 ? (float)samples / frequency : 0f;
        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
            => new AudioClip { name = name, samples = lengthSamples, channels = channels, frequency = frequency };
        /// <summary>
        /// Without an earlier SetData the buffer is left untouched and true is still returned;
        /// Unity fills it with the clip's decoded samples.
        /// </summary>
        public bool GetData(float[] data, int offsetSamples) { if (m_Data != null) Array.Copy(m_Data, offsetSamples, data, 0, Math.Min(data.Length, m_Data.Length - offsetSamples)); return true; }
        public bool SetData(float[] data, int offsetSamples)
        {
            m_Data ??= new float[Math.Max(0, samples * channels)];
            Array.Copy(data, 0, m_Data, offsetSamples, Math.Min(data.Length, m_Data.Length - offsetSamples));
            return true;
        }
    }

    public class AudioSource : Behaviour
    {
        [SerializeField] AudioClip m_Clip;
        bool m_Playing, m_Paused;
        float m_StartTime, m_PausedAt;

        public AudioClip clip { get => m_Clip; set => m_Clip = value; }
        public float volume { get => m_Volume; set => m_Volume = Mathf.Clamp01(value); }
        float m_Volume = 1f;
        public float pitch { get; set; } = 1f;
        public bool loop { get; set; }
        public bool mute { get; set; }
        public int priority { get => m_Priority; set => m_Priority = Mathf.Clamp(value, 0, 256); }
        int m_Priority = 128;
        public bool playOnAwake { get; set; } = true;
        public float spatialBlend { get; set; }
        public float panStereo { get; set; }
        public float minDistance { get; set; } = 1f;
        public float maxDistance { get; set; } = 500f;
        public AudioRolloffMode rolloffMode { get; set; }

        // What it was told:
        /// <summary>Clip last started with Play/PlayDelayed.</summary>
        public AudioClip LastPlayed { get; private set; }
        public int PlayCount { get; private set; }
        public AudioClip LastOneShot { get; private set; }
        /// <summary>Every PlayOneShot clip, in order.</summary>
        public List<AudioClip> OneShots { get; } = new List<AudioClip>();
        /// <summary>Clips played with PlayClipAtPoint, in order.</summary>
        public static readonly List<AudioClip> ClipsAtPoint = new List<AudioClip>();

        static float Now => Time.unscaledTime;
        float Elapsed => ((m_Paused ? m_PausedAt : Now) - m_StartTime) * Math.Abs(pitch);

        public bool isPlaying
        {
            get
            {
                if (!m_Playing || m_Paused || m_Clip == null || !enabled || !gameObject.activeInHierarchy) return false;
                if (!loop && m_Clip.length > 0f && Elapsed >= m_Clip.length) m_Playing = false;
                return m_Playing;
            }
        }
        public float time
        {
            get { if (!m_Playing || m_Clip == null) return 0f; float e = Elapsed; return m_Clip.length > 0f ? (loop ? e % m_Clip.length : Math.Min(e, m_Clip.length)) : e; }
            set { m_StartTime = (m_Paused ? m_PausedAt : Now) - value / Math.Max(Math.Abs(pitch), 1e-6f); }
        }
        public int timeSamples { get => m_Clip != null ? (int)(time * m_Clip.frequency) : 0; set => time = m_Clip != null && m_Clip.frequency > 0 ? (float)value / m_Clip.frequency : 0f; }

        public void Play() => PlayAfter(0f);
        public void Play(ulong delay) => PlayAfter(delay / 44100f);
        public void PlayDelayed(float delay) => PlayAfter(delay);
        void PlayAfter(float delay)
        {
            if (!enabled || !gameObject.activeInHierarchy) return; // Unity: "Can not play a disabled audio source"
            m_Paused = false;
            if (m_Clip == null) { m_Playing = false; return; }
            m_Playing = true; m_StartTime = Now + delay;
            LastPlayed = m_Clip; PlayCount++;
            Host.Print("[audio] " + gameObject.name + ": " + m_Clip.name);
        }
        public void PlayOneShot(AudioClip clip) => PlayOneShot(clip, 1f);
        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
            if (clip == null || !enabled || !gameObject.activeInHierarchy) return; // a disabled source plays nothing
            LastOneShot = clip; OneShots.Add(clip);
            Host.Print("[audio] " + gameObject.name + ": " + clip.name);
        }
        public void Stop() { m_Playing = false; m_Paused = false; }
        /// <summary>
        /// stopOneShots is ignored, since one-shots here are only recorded and never tracked as
        /// playing.
        /// </summary>
        public void Stop(bool stopOneShots) => Stop();
        public void Pause() { if (m_Playing && !m_Paused) { m_Paused = true; m_PausedAt = Now; } }
        public void UnPause() { if (m_Paused) { m_Paused = false; m_StartTime += Now - m_PausedAt; } }

        public static void PlayClipAtPoint(AudioClip clip, Vector3 position) => PlayClipAtPoint(clip, position, 1f);
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume)
        {
            if (clip == null) return;
            ClipsAtPoint.Add(clip);
            var go = new GameObject("One shot audio");
            go.transform.position = position;
            var src = go.AddComponent<AudioSource>();
            src.clip = clip; src.volume = volume; src.spatialBlend = 1f;
            src.Play();
            Destroy(go, clip.length * (Time.timeScale < 0.01f ? 0.01f : Time.timeScale));
        }

        void OnEnable() { if (playOnAwake && m_Clip != null && !m_Playing) Play(); }
        void OnDisable() { m_Playing = false; m_Paused = false; }
        internal static void ResetHostState() => ClipsAtPoint.Clear();
    }

    public sealed class AudioListener : Behaviour
    {
        /// <summary>
        /// Stored only, and no source in this stub reads it, while in Unity volume scales all
        /// output and pause silences it.
        /// </summary>
        public static float volume { get; set; } = 1f;
        public static bool pause { get; set; }
        internal static void ResetHostState() { volume = 1f; pause = false; }
    }
}
