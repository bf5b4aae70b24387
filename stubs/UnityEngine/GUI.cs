// Stands in for the Unity engine: immediate-mode GUI calls (nothing is drawn, no button is ever clicked), TextEditor's clipboard, Android's Java bridge.
namespace UnityEngine
{
    public static class GUI
    {
        public static bool Button(Rect position, string text) { return false; }
        public static void Label(Rect position, string text) { }
    }

    public static class GUIUtility
    {
        /// <summary>The clipboard of this process.</summary>
        public static string systemCopyBuffer { get; set; } = string.Empty;
    }

    public class TextEditor
    {
        int _selectStart, _selectEnd;
        public string text { get; set; } = string.Empty;
        public void SelectAll() { _selectStart = 0; _selectEnd = text.Length; }
        public void Copy() { if (_selectEnd > _selectStart) GUIUtility.systemCopyBuffer = text.Substring(_selectStart, _selectEnd - _selectStart); }
    }

    /// <summary>There is no Java VM on this host: every call logs an error and gives the type's default value.</summary>
    public class AndroidJavaObject
    {
        readonly string _className;
        public AndroidJavaObject(string className, params object[] args) { _className = className; }

        protected T NoJava<T>(string method)
        {
            Debug.LogError("AndroidJavaObject " + _className + "." + method + ": no Java VM on this platform");
            return default(T);
        }
        public void Call(string methodName, params object[] args) { NoJava<object>(methodName); }
        public T Call<T>(string methodName, params object[] args) { return NoJava<T>(methodName); }
        public void CallStatic(string methodName, params object[] args) { NoJava<object>(methodName); }
        public T CallStatic<T>(string methodName, params object[] args) { return NoJava<T>(methodName); }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }
}
