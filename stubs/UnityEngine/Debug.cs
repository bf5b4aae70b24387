// Stands in for the Unity engine: Debug logging, written to standard output and raised through Application.logMessageReceived.
using System;

namespace UnityEngine
{
    public enum LogType { Error = 0, Assert = 1, Warning = 2, Log = 3, Exception = 4 }

    public static class Debug
    {
        public static void Log(object message) { Application.Log(Text(message), string.Empty, LogType.Log); }
        public static void LogWarning(object message) { Application.Log(Text(message), string.Empty, LogType.Warning); }
        public static void LogError(object message) { Application.Log(Text(message), Environment.StackTrace, LogType.Error); }
        public static void LogException(Exception exception) { LogException(exception, null); }
        /// <summary>
        /// This stub ignores context; Unity links the console entry to that object.
        /// </summary>
        public static void LogException(Exception exception, Object context)
        {
            Application.Log(exception.GetType().Name + ": " + exception.Message, exception.StackTrace ?? string.Empty, LogType.Exception);
        }

        static string Text(object message) { return message == null ? "Null" : message.ToString(); }
    }
}
