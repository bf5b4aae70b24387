// Stands in for the Unity engine: Animator, StateMachineBehaviour and the legacy Animation; they hold their parameters and states, no clip is sampled.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum WrapMode { Once = 1, Loop = 2, PingPong = 4, Default = 0, ClampForever = 8, Clamp = 1 }
    public enum AnimationBlendMode { Blend = 0, Additive = 1 }
    public enum PlayMode { StopSameLayer = 0, StopAll = 4 }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, object> _params = new Dictionary<string, object>();
        public float speed { get; set; } = 1f;

        T Get<T>(string name) { object v; return _params.TryGetValue(name, out v) && v is T t ? t : default(T); }
        public void SetInteger(string name, int value) { _params[name] = value; }
        public int GetInteger(string name) { return Get<int>(name); }
    }

    public struct AnimatorStateInfo
    {
        internal string StateName { get; set; }
        public bool IsName(string name) { return name == StateName; }
    }

    public abstract class StateMachineBehaviour : ScriptableObject
    {
        public virtual void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
    }

    public class AnimationClip : Object
    {
        public float length { get; set; }
        public WrapMode wrapMode { get; set; }
    }

    public class AnimationState
    {
        public static implicit operator bool(AnimationState s) { return s != null; }
        public AnimationClip clip { get; internal set; }
        public string name { get; internal set; }
        public bool enabled { get; set; }
        public float time { get; set; }
        public float speed { get; set; } = 1f;
        public float weight { get; set; }
        public int layer { get; set; }
        public float length { get { return clip.length; } }
        public WrapMode wrapMode { get; set; }
        /// <summary>Limits the state to a bone subtree; no clip is sampled here, so there is nothing to limit.</summary>
        public void AddMixingTransform(Transform mix) { }
        public void RemoveMixingTransform(Transform mix) { }
    }

    /// <summary>The legacy animation component: its states by clip name (no clip data is loaded here); Play marks a state playing and stops the others.</summary>
    public class Animation : Behaviour, IEnumerable
    {
        readonly List<AnimationState> _states = new List<AnimationState>();

        public WrapMode wrapMode { get; set; }
        public bool isPlaying { get { return _states.Exists(s => s.enabled); } }
        public AnimationState this[string name] { get { return _states.Find(s => s.name == name); } }
        public IEnumerator GetEnumerator() { return _states.ToArray().GetEnumerator(); }

        public AnimationClip GetClip(string name) { AnimationState s = this[name]; return s != null ? s.clip : null; }
        public bool IsPlaying(string name) { AnimationState s = this[name]; return s != null && s.enabled; }

        public bool Play() { return _states.Count > 0 && Play(_states[0].name); }
        public bool Play(string name) { return Play(name, PlayMode.StopSameLayer); }
        public bool Play(string name, PlayMode mode)
        {
            AnimationState s = this[name];
            if (s == null) return false;
            foreach (AnimationState o in _states)
                if (o != s && (mode == PlayMode.StopAll || o.layer == s.layer)) o.enabled = false;
            s.enabled = true;
            s.time = 0f;
            return true;
        }
        public void CrossFade(string name) { Play(name); }
        public void CrossFade(string name, float fadeLength) { Play(name); }
        /// <summary>Plays at once when nothing plays; else it would wait for the playing clip to end, which never comes here (no clip time runs).</summary>
        public AnimationState CrossFadeQueued(string name)
        {
            AnimationState s = this[name];
            if (s == null) return null;
            if (!isPlaying) Play(name);
            return s;
        }
        public void Stop() { foreach (AnimationState s in _states) { s.enabled = false; s.time = 0f; } }
        public void Stop(string name) { AnimationState s = this[name]; if (s != null) { s.enabled = false; s.time = 0f; } }
    }
}
