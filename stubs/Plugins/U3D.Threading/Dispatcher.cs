// Stands in for U3D.Threading's Dispatcher: the hop from worker threads to the main thread, run each frame by the player loop.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace U3D.Threading
{
    /// <summary>
    /// A component on its own GameObject, made by Initialize. Any thread may queue work; Update runs
    /// the queue on the main thread, in the order it was queued.
    /// </summary>
    public class Dispatcher : MonoBehaviour
    {
        public static Dispatcher instance { get; private set; }

        readonly Queue<Action> _queue = new Queue<Action>();

        public static void Initialize()
        {
            if (instance != null) return;
            var go = new GameObject("Dispatcher");
            instance = go.AddComponent<Dispatcher>();
        }

        public void ToMainThread(Action action)
        {
            lock (_queue) _queue.Enqueue(action);
        }

        public void LogInMainThread(string message, LogType type)
        {
            ToMainThread(() =>
            {
                if (type == LogType.Error || type == LogType.Exception) Debug.LogError(message);
                else if (type == LogType.Warning) Debug.LogWarning(message);
                else Debug.Log(message);
            });
        }

        /// <summary>Starts the coroutine on the main thread, on the next frame.</summary>
        public void LaunchCoroutine(IEnumerator routine)
        {
            ToMainThread(() => StartCoroutine(routine));
        }

        void Update()
        {
            while (true)
            {
                Action action;
                lock (_queue)
                {
                    if (_queue.Count == 0) return;
                    action = _queue.Dequeue();
                }
                try
                {
                    action();
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                }
            }
        }

        void OnDestroy()
        {
            if (instance == this) instance = null;
        }
    }
}
