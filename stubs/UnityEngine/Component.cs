// Stands in for the Unity engine: Component, Behaviour and MonoBehaviour (script messages, coroutines, Invoke).
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Component : Object
    {
        internal GameObject _gameObject;

        public GameObject gameObject { get { return _gameObject; } }
        public Transform transform { get { return _gameObject != null ? _gameObject.transform : null; } }
        public override string name { get { return _gameObject != null ? _gameObject.name : base.name; } set { if (_gameObject != null) _gameObject.name = value; else base.name = value; } }
        public string tag { get { return _gameObject.tag; } set { _gameObject.tag = value; } }

        public T GetComponent<T>() { return _gameObject.GetComponent<T>(); }
        public Component GetComponent(Type type) { return _gameObject.GetComponent(type); }
        public Component GetComponent(string type) { return _gameObject.GetComponent(type); }
        public T[] GetComponents<T>() { return _gameObject.GetComponents<T>(); }
        public T GetComponentInChildren<T>() { return _gameObject.GetComponentInChildren<T>(); }
        public T GetComponentInChildren<T>(bool includeInactive) { return _gameObject.GetComponentInChildren<T>(includeInactive); }
        public T[] GetComponentsInChildren<T>() { return _gameObject.GetComponentsInChildren<T>(); }
        public T[] GetComponentsInChildren<T>(bool includeInactive) { return _gameObject.GetComponentsInChildren<T>(includeInactive); }

        public void SendMessage(string methodName) { _gameObject.SendMessage(methodName); }
        public void SendMessage(string methodName, object value) { _gameObject.SendMessage(methodName, value); }
        public void SendMessage(string methodName, object value, SendMessageOptions options) { _gameObject.SendMessage(methodName, value, options); }
        public void SendMessage(string methodName, SendMessageOptions options) { _gameObject.SendMessage(methodName, options); }

        internal override void OnDestroyObject()
        {
            if (_destroyed) return;
            _destroyed = true;
            _gameObject.ComponentList.Remove(this);
        }
    }

    public class Behaviour : Component
    {
        bool _enabled = true;
        internal bool _awoken, _started, _on;

        public bool enabled { get { return _enabled; } set { if (_enabled == value) return; _enabled = value; Refresh(); } }
        public bool isActiveAndEnabled { get { return _on; } }

        // Sends the messages due after a change of enabled or of the object's activation.
        internal virtual void Refresh()
        {
            if (_destroyed || _gameObject == null) return;
            bool active = _gameObject.activeInHierarchy;
            if (active && !_awoken)
            {
                _awoken = true;
                if (this is MonoBehaviour mb) PlayerLoop.Send(mb, "Awake", null);
                if (_destroyed) return;
            }
            bool on = active && _enabled;
            if (on == _on) return;
            _on = on;
            if (this is MonoBehaviour m)
            {
                if (!active) m.StopAllCoroutines();
                PlayerLoop.Send(m, on ? "OnEnable" : "OnDisable", null);
            }
        }

        internal override void OnDestroyObject()
        {
            if (_destroyed) return;
            if (_on)
            {
                _on = false;
                if (this is MonoBehaviour m) PlayerLoop.Send(m, "OnDisable", null);
            }
            if (this is MonoBehaviour mb)
            {
                mb.StopAllCoroutines();
                PlayerLoop.CancelInvoke(mb);
                if (_awoken) PlayerLoop.Send(mb, "OnDestroy", null);
            }
            base.OnDestroyObject();
        }
    }

    /// <summary>
    /// Only Invoke and StartCoroutine(IEnumerator) here; Unity also has InvokeRepeating,
    /// CancelInvoke, StopCoroutine and string overloads.
    /// </summary>
    public class MonoBehaviour : Behaviour
    {
        public static void print(object message) { Debug.Log(message); }

        public Coroutine StartCoroutine(IEnumerator routine) { return PlayerLoop.StartCoroutine(this, routine); }
        public void StopAllCoroutines() { PlayerLoop.StopCoroutines(this); }

        public void Invoke(string methodName, float time) { PlayerLoop.AddInvoke(this, methodName, time); }
    }
}
