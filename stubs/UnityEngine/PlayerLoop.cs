// Stands in for the Unity engine: the player loop that the Unity player stand-in drives (messages by name, coroutines, Invoke, deferred Destroy).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// The frame driver. The player calls Frame(deltaTime) once a frame and Quit() at the end; each frame runs
    /// Start, Update, Invoke timers, coroutines (null, WaitForSeconds, AsyncOperation, WWW, nested), LateUpdate,
    /// end-of-frame coroutines, then the Destroy calls that came due.
    /// </summary>
    public static class PlayerLoop
    {
        static readonly Dictionary<(Type, string), MethodInfo[]> _methods = new Dictionary<(Type, string), MethodInfo[]>();
        static readonly List<Coroutine> _coroutines = new List<Coroutine>();
        static readonly List<InvokeEntry> _invokes = new List<InvokeEntry>();
        static readonly List<KeyValuePair<Object, float>> _destroys = new List<KeyValuePair<Object, float>>();

        class InvokeEntry { public MonoBehaviour Owner; public string Name; public float Due; }

        // Every method of that name up the type chain, private ones included, as Unity finds script messages.
        static MethodInfo[] Methods(Type type, string name)
        {
            MethodInfo[] found;
            if (_methods.TryGetValue((type, name), out found)) return found;
            var list = new List<MethodInfo>();
            for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (m.Name == name && !m.IsGenericMethodDefinition && m.GetParameters().Length <= 1) list.Add(m);
            return _methods[(type, name)] = list.ToArray();
        }

        /// <summary>Calls the named method (no parameter, or one that takes value); returns its result.</summary>
        internal static object Call(MonoBehaviour target, string name, object value, out bool found)
        {
            found = false;
            MethodInfo pick = null;
            foreach (MethodInfo m in Methods(target.GetType(), name))
            {
                ParameterInfo[] ps = m.GetParameters();
                if (ps.Length == 1 && (value == null ? ps[0].ParameterType.IsValueType : !ps[0].ParameterType.IsInstanceOfType(value))) continue;
                // the most derived fitting method; with no value a parameterless one comes first
                if (pick == null || (value == null) == (ps.Length == 0) && pick.GetParameters().Length != ps.Length) pick = m;
            }
            if (pick == null) return null;
            found = true;
            try
            {
                return pick.Invoke(target, pick.GetParameters().Length == 0 ? null : new[] { value });
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException ?? e, target);
                return null;
            }
        }

        /// <summary>Sends a script message; a method returning IEnumerator runs as a coroutine. True if the target has it.</summary>
        internal static bool Send(MonoBehaviour target, string name, object value)
        {
            object r = Call(target, name, value, out bool found);
            if (r is IEnumerator e) StartCoroutine(target, e);
            return found;
        }

        static List<MonoBehaviour> Behaviours()
        {
            var list = new List<MonoBehaviour>();
            foreach (GameObject go in GameObject.All)
                foreach (Component c in go.ComponentList)
                    if (c is MonoBehaviour mb) list.Add(mb);
            return list;
        }

        /// <summary>Runs one frame of deltaTime seconds (scaled by Time.timeScale).</summary>
        public static void Frame(float deltaTime)
        {
            Time.Advance(deltaTime);
            Input.NextFrame();
            Application.RaiseQueuedLogs();
            var all = Behaviours();
            foreach (MonoBehaviour mb in all)
                if (mb._on && !mb._started && !mb._destroyed) { mb._started = true; Send(mb, "Start", null); }
            foreach (MonoBehaviour mb in all)
                if (mb._on && mb._started && !mb._destroyed) Send(mb, "Update", null);
            RunInvokes();
            RunCoroutines(false);
            foreach (MonoBehaviour mb in all)
                if (mb._on && mb._started && !mb._destroyed) Send(mb, "LateUpdate", null);
            RunCoroutines(true);
            RunDestroys();
        }

        /// <summary>Ends the run: OnApplicationQuit to every script, then OnDisable/OnDestroy as the objects go.</summary>
        public static void Quit()
        {
            foreach (MonoBehaviour mb in Behaviours()) if (!mb._destroyed) Send(mb, "OnApplicationQuit", null);
            foreach (GameObject go in GameObject.All.ToArray()) if (go.transform.parent == null) Object.DestroyImmediate(go);
        }

        internal static void DestroyLater(Object obj, float due) { _destroys.Add(new KeyValuePair<Object, float>(obj, due)); }
        static void RunDestroys()
        {
            foreach (var d in _destroys.ToArray())
                if (d.Value <= Time.time) { _destroys.Remove(d); Object.DestroyImmediate(d.Key); }
        }

        internal static void AddInvoke(MonoBehaviour owner, string name, float time)
        {
            _invokes.Add(new InvokeEntry { Owner = owner, Name = name, Due = Time.time + time });
        }
        internal static void CancelInvoke(MonoBehaviour owner) { _invokes.RemoveAll(i => i.Owner == owner); }
        static void RunInvokes()
        {
            foreach (InvokeEntry i in _invokes.ToArray())
            {
                if (i.Due > Time.time || !_invokes.Contains(i)) continue;
                _invokes.Remove(i);
                if (!i.Owner._destroyed && i.Owner.gameObject.activeInHierarchy) Send(i.Owner, i.Name, null);
            }
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine == null) throw new NullReferenceException("routine is null");
            var c = new Coroutine { Owner = owner, Routine = routine };
            if (!owner.gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
                return null;
            }
            _coroutines.Add(c);
            Step(c);
            return c;
        }
        internal static void StopCoroutines(MonoBehaviour owner)
        {
            foreach (Coroutine c in _coroutines.ToArray())
                if (c.Owner == owner) { c.Done = true; _coroutines.Remove(c); }
        }

        // Advances the coroutine to its next yield and notes what it now waits for.
        static void Step(Coroutine c)
        {
            bool more;
            try { more = c.Routine.MoveNext(); }
            catch (Exception e) { Debug.LogException(e, c.Owner); more = false; }
            if (!more)
            {
                c.Done = true;
                _coroutines.Remove(c);
                return;
            }
            object y = c.Routine.Current;
            if (y is IEnumerator nested && !(y is CustomYieldInstruction)) y = StartCoroutine(c.Owner, nested);
            c.Wait = y;
            c.Frame = Time.frameCount;
            c.Since = Time.time;
        }

        static void RunCoroutines(bool endOfFrame)
        {
            foreach (Coroutine c in _coroutines.ToArray())
            {
                if (c.Done) continue;   // stopped or ended earlier in this pass
                object w = c.Wait;
                if (w is WaitForEndOfFrame != endOfFrame) continue;
                bool ready;
                if (w is WaitForEndOfFrame) ready = true;
                else if (w is WaitForSeconds s) ready = Time.time - c.Since >= s.Seconds;
                else if (w is Coroutine o) ready = o.Done;
                else if (w is AsyncOperation a) ready = a.isDone;
                else if (w is CustomYieldInstruction y) ready = !y.keepWaiting;
                else ready = c.Frame < Time.frameCount;
                if (ready) Step(c);
            }
        }
    }

    public class YieldInstruction { }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour Owner;
        internal IEnumerator Routine;
        internal object Wait;
        internal int Frame;
        internal float Since;
        internal bool Done;
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float Seconds;
        public WaitForSeconds(float seconds) { Seconds = seconds; }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction { }

    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }
        public object Current { get { return null; } }
        public bool MoveNext() { return keepWaiting; }
        public void Reset() { }
    }
}
