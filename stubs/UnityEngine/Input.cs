// Stands in for the Unity engine: Input, which reads what the player (or a test) feeds it; nothing is pressed by default.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode
    {
        None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32,
        Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        Delete = 127, KeypadEnter = 271, UpArrow = 273, DownArrow, RightArrow, LeftArrow,
        F1 = 282, F2, F3, F4, F5, F6, F7, F8, F9, F10, F11, F12,
        RightShift = 303, LeftShift, RightControl, LeftControl, RightAlt, LeftAlt,
        Mouse0 = 323, Mouse1, Mouse2, Mouse3, Mouse4, Mouse5, Mouse6
    }

    public static class Input
    {
        static readonly HashSet<KeyCode> _held = new HashSet<KeyCode>();
        static HashSet<KeyCode> _now = new HashSet<KeyCode>(), _before = new HashSet<KeyCode>();
        static readonly Dictionary<string, float> _axes = new Dictionary<string, float>();

        /// <summary>Feeding: a key (or mouse button, as Mouse0..Mouse6) goes down or up; frames see it from the next one on.</summary>
        public static void SetKey(KeyCode key, bool down) { if (down) _held.Add(key); else _held.Remove(key); }
        /// <summary>Feeding: the value GetAxis gives for the named axis, e.g. "Mouse ScrollWheel".</summary>
        public static void SetAxis(string axisName, float value) { _axes[axisName] = value; }

        // Called by the player loop at the start of each frame.
        internal static void NextFrame()
        {
            _before = _now;
            _now = new HashSet<KeyCode>(_held);
        }

        public static Vector3 mousePosition { get; set; }
        public static bool GetKeyDown(KeyCode key) { return _now.Contains(key) && !_before.Contains(key); }
        public static bool GetKeyUp(KeyCode key) { return !_now.Contains(key) && _before.Contains(key); }
        public static bool GetMouseButtonDown(int button) { return GetKeyDown(KeyCode.Mouse0 + button); }
        public static float GetAxis(string axisName) { float v; return _axes.TryGetValue(axisName, out v) ? v : 0f; }
    }
}
