// Stand-in for Unity's UnityEngine.Animator, Animation, AnimationState, AnimationClip, RuntimeAnimatorController (host engine, not rebuilt).
// No state machine runs; each remembers what it was told (states played, triggers, parameters) for play/ and tests to read.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class RuntimeAnimatorController : Object
    {
        public AnimationClip[] animationClips { get; set; } = new AnimationClip[0];
    }

    public sealed class AnimationClip : Object
    {
        public AnimationClip() { }
        public AnimationClip(string name, float length = 0f) { this.name = name; this.length = length; }
        /// <summary>Seconds; 0 = unknown (a playing clip then never ends on its own).</summary>
        public float length { get; set; }
        public float frameRate { get; set; } = 60f;
        public bool legacy { get; set; } = true;
        public WrapMode wrapMode { get; set; }
        public bool isLooping => wrapMode == WrapMode.Loop || wrapMode == WrapMode.PingPong;
        public bool empty => length <= 0f;
    }

    public struct AnimatorStateInfo
    {
        internal string m_Name;
        public int fullPathHash => Animator.StringToHash(m_Name ?? "");
        public int shortNameHash => fullPathHash;
        public float normalizedTime { get; internal set; }
        public float length { get; internal set; }
        public float speed { get; internal set; }
        /// <summary>
        /// Always false in this stub; Unity reports whether the current state's motion loops.
        /// </summary>
        public bool loop => false;
        public bool IsName(string name) => m_Name != null && (name == m_Name || name.EndsWith("." + m_Name) && name.Length > m_Name.Length);
        /// <summary>
        /// Always false here, while Unity compares the tag set on the current state.
        /// </summary>
        public bool IsTag(string tag) => false;
    }

    public class Animator : Behaviour
    {
        static readonly Dictionary<int, string> s_HashNames = new Dictionary<int, string>();

        /// <summary>Unity's hash (CRC32 of the name); the name is remembered so int-id calls are recorded by name.</summary>
        public static int StringToHash(string name)
        {
            uint crc = 0xFFFFFFFFu;
            foreach (byte b in System.Text.Encoding.UTF8.GetBytes(name ?? ""))
            {
                crc ^= b;
                for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320u : crc >> 1;
            }
            int h = (int)~crc;
            lock (s_HashNames) s_HashNames[h] = name;
            return h;
        }
        static string NameOf(int id) { lock (s_HashNames) return s_HashNames.TryGetValue(id, out var n) ? n : "#" + id; }

        // What it was told:
        /// <summary>Last state started by Play/CrossFade (null until one is).</summary>
        public string State { get; private set; }
        /// <summary>Every state started, in order.</summary>
        public List<string> Played { get; } = new List<string>();
        public string LastTrigger { get; private set; }
        /// <summary>Every SetTrigger, in order.</summary>
        public List<string> Triggers { get; } = new List<string>();
        /// <summary>Triggers set and not reset (no state machine consumes them).</summary>
        public HashSet<string> PendingTriggers { get; } = new HashSet<string>();
        public Dictionary<string, bool> Bools { get; } = new Dictionary<string, bool>();
        public Dictionary<string, float> Floats { get; } = new Dictionary<string, float>();
        public Dictionary<string, int> Ints { get; } = new Dictionary<string, int>();

        public RuntimeAnimatorController runtimeAnimatorController { get; set; }
        public float speed { get; set; } = 1f;
        public bool applyRootMotion { get; set; }
        public bool isInitialized => runtimeAnimatorController != null;

        public void SetTrigger(string name) { LastTrigger = name; Triggers.Add(name); PendingTriggers.Add(name); }
        public void SetTrigger(int id) => SetTrigger(NameOf(id));
        public void ResetTrigger(string name) => PendingTriggers.Remove(name);
        public void ResetTrigger(int id) => ResetTrigger(NameOf(id));
        public void SetBool(string name, bool value) => Bools[name] = value;
        public void SetBool(int id, bool value) => SetBool(NameOf(id), value);
        public bool GetBool(string name) => Bools.TryGetValue(name, out var v) && v;
        public bool GetBool(int id) => GetBool(NameOf(id));
        public void SetFloat(string name, float value) => Floats[name] = value;
        /// <summary>
        /// dampTime and deltaTime are ignored, so the value is stored at once; Unity moves it
        /// toward the target over dampTime.
        /// </summary>
        public void SetFloat(string name, float value, float dampTime, float deltaTime) => Floats[name] = value;
        public void SetFloat(int id, float value) => SetFloat(NameOf(id), value);
        public void SetFloat(int id, float value, float dampTime, float deltaTime) => SetFloat(NameOf(id), value);
        public float GetFloat(string name) => Floats.TryGetValue(name, out var v) ? v : 0f;
        public float GetFloat(int id) => GetFloat(NameOf(id));
        public void SetInteger(string name, int value) => Ints[name] = value;
        public void SetInteger(int id, int value) => SetInteger(NameOf(id), value);
        public int GetInteger(string name) => Ints.TryGetValue(name, out var v) ? v : 0;
        public int GetInteger(int id) => GetInteger(NameOf(id));

        void Begin(string state, float normalizedTime)
        {
            State = state; Played.Add(state);
            m_StateTime = float.IsNegativeInfinity(normalizedTime) ? 0f : normalizedTime;
        }
        float m_StateTime;
        public void Play(string stateName) => Begin(stateName, float.NegativeInfinity);
        /// <summary>
        /// The layer argument is ignored in these overloads and one State stands for every layer,
        /// while Unity keeps a current state per layer.
        /// </summary>
        public void Play(string stateName, int layer) => Begin(stateName, float.NegativeInfinity);
        public void Play(string stateName, int layer, float normalizedTime) => Begin(stateName, normalizedTime);
        public void Play(int stateNameHash) => Begin(NameOf(stateNameHash), float.NegativeInfinity);
        public void Play(int stateNameHash, int layer) => Begin(NameOf(stateNameHash), float.NegativeInfinity);
        public void Play(int stateNameHash, int layer, float normalizedTime) => Begin(NameOf(stateNameHash), normalizedTime);
        /// <summary>
        /// No blend takes place: the state starts at once and IsInTransition stays false, while
        /// Unity fades over the given duration.
        /// </summary>
        public void CrossFade(string stateName, float normalizedTransitionDuration) => Begin(stateName, 0f);
        public void CrossFade(string stateName, float normalizedTransitionDuration, int layer) => Begin(stateName, 0f);
        public void CrossFade(string stateName, float normalizedTransitionDuration, int layer, float normalizedTimeOffset) => Begin(stateName, normalizedTimeOffset);
        public void CrossFade(int stateHashName, float normalizedTransitionDuration, int layer = -1, float normalizedTimeOffset = 0f) => Begin(NameOf(stateHashName), normalizedTimeOffset);

        /// <summary>
        /// normalizedTime keeps the value Begin set and length stays 0, since nothing advances the
        /// state; in Unity normalizedTime grows as the state plays.
        /// </summary>
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) => new AnimatorStateInfo { m_Name = State, normalizedTime = m_StateTime, speed = speed };
        public bool IsInTransition(int layerIndex) => false;
        public void Rebind() { State = null; Bools.Clear(); Floats.Clear(); Ints.Clear(); PendingTriggers.Clear(); }
    }

    public sealed class AnimationState
    {
        internal Animation m_Owner;
        internal float m_StartTime;
        internal bool m_Playing;
        public string name { get; set; }
        public AnimationClip clip { get; internal set; }
        public bool enabled { get => m_Playing; set { m_Playing = value; if (value) m_StartTime = Time.time; } }
        public float weight { get; set; } = 1f;
        public WrapMode wrapMode { get; set; }
        public float speed { get; set; } = 1f;
        public int layer { get; set; }
        public float length => clip != null ? clip.length : 0f;
        public float time
        {
            get => m_Playing ? (Time.time - m_StartTime) * speed : 0f;
            set => m_StartTime = Time.time - (speed != 0f ? value / speed : 0f);
        }
        public float normalizedTime { get => length > 0f ? time / length : 0f; set => time = value * length; }
        internal bool Running
        {
            get
            {
                if (!m_Playing) return false;
                WrapMode w = wrapMode != WrapMode.Default ? wrapMode : (m_Owner != null ? m_Owner.wrapMode : WrapMode.Default);
                if (length <= 0f || w == WrapMode.Loop || w == WrapMode.PingPong || w == WrapMode.ClampForever) return true;
                if (time >= length) m_Playing = false;
                return m_Playing;
            }
        }
    }

    /// <summary>Legacy animation player. isPlaying stays true after Play until Stop, or until a clip with a known length ends.</summary>
    public sealed class Animation : Behaviour, IEnumerable
    {
        [SerializeField] AnimationClip m_Animation;
        [SerializeField] List<AnimationClip> m_Animations = new List<AnimationClip>();
        [NonSerialized] List<AnimationState> m_States;

        public bool playAutomatically { get; set; } = true;
        public WrapMode wrapMode { get; set; }
        /// <summary>Last state name started by Play/CrossFade/Blend.</summary>
        public string LastPlayed { get; private set; }
        public List<string> Played { get; } = new List<string>();

        public AnimationClip clip { get => m_Animation; set { m_Animation = value; if (value != null && !m_Animations.Contains(value)) m_Animations.Add(value); m_States = null; } }

        List<AnimationState> States
        {
            get
            {
                if (m_States != null) return m_States;
                m_States = new List<AnimationState>();
                if (m_Animation != null && !m_Animations.Contains(m_Animation)) m_Animations.Insert(0, m_Animation);
                foreach (var c in m_Animations) if (c != null) m_States.Add(new AnimationState { m_Owner = this, name = c.name, clip = c, wrapMode = c.wrapMode });
                return m_States;
            }
        }
        public AnimationState this[string name] => States.Find(s => s.name == name);
        public int GetClipCount() => States.Count;
        public AnimationClip GetClip(string name) => this[name]?.clip;
        public void AddClip(AnimationClip clip, string newName)
        {
            RemoveClip(newName);
            States.Add(new AnimationState { m_Owner = this, name = newName, clip = clip, wrapMode = clip != null ? clip.wrapMode : WrapMode.Default });
        }
        public void RemoveClip(string clipName) => States.RemoveAll(s => s.name == clipName);
        public void RemoveClip(AnimationClip clip) => States.RemoveAll(s => s.clip == clip);
        public IEnumerator GetEnumerator() => States.ToArray().GetEnumerator();

        public bool isPlaying => enabled && gameObject.activeInHierarchy && States.Exists(s => s.Running);
        public bool IsPlaying(string name) { var s = this[name]; return s != null && s.Running; }

        public bool Play() => m_Animation != null && Play(m_Animation.name);
        /// <summary>
        /// The PlayMode argument is ignored here; Unity uses it to decide which other animations
        /// stop.
        /// </summary>
        public bool Play(PlayMode mode) => Play();
        public bool Play(string animation) => Play(animation, PlayMode.StopSameLayer);
        public bool Play(string animation, PlayMode mode)
        {
            var st = this[animation];
            if (st == null || !gameObject.activeInHierarchy) return false;
            foreach (var s in States) if (s != st && (mode == PlayMode.StopAll || s.layer == st.layer)) s.m_Playing = false;
            st.enabled = true; st.time = 0f;
            LastPlayed = animation; Played.Add(animation);
            return true;
        }
        public void CrossFade(string animation) => Play(animation);
        /// <summary>
        /// fadeLength is ignored and the clip switches at once; Unity blends the weights over
        /// fadeLength.
        /// </summary>
        public void CrossFade(string animation, float fadeLength) => Play(animation);
        public void CrossFade(string animation, float fadeLength, PlayMode mode) => Play(animation, mode);

        public void Stop() { foreach (var s in States) s.m_Playing = false; }
        public void Stop(string name) { var s = this[name]; if (s != null) s.m_Playing = false; }

        void OnEnable() { if (playAutomatically && m_Animation != null) Play(); }
        void OnDisable() => Stop();
    }
}
