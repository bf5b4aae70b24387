// Stands in for the Unity engine: Application (paths from the player's settings, platform, log callback), Screen, SystemInfo, Caching.
using System;
using System.Collections.Concurrent;
using System.IO;

namespace UnityEngine
{
    public enum RuntimePlatform
    {
        OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13

    }

    public enum NetworkReachability { NotReachable = 0, ReachableViaCarrierDataNetwork = 1, ReachableViaLocalAreaNetwork = 2 }

    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);

        /// <summary>Raised for every Debug.Log* message, after it is written to standard output.</summary>
        public static event LogCallback logMessageReceived;

        static string _dataPath = FindData(Directory.GetCurrentDirectory()) ?? FindData(AppContext.BaseDirectory) ?? Path.GetFullPath(Path.Combine("Game", "Data"));
        static string _persistentDataPath;

        static string FindData(string from)
        {
            for (DirectoryInfo d = new DirectoryInfo(from); d != null; d = d.Parent)
                if (Directory.Exists(Path.Combine(d.FullName, "Game", "Data"))) return Path.Combine(d.FullName, "Game", "Data");
            return null;
        }

        /// <summary>
        /// The game's data folder; streamingAssetsPath is its StreamingAssets folder. Unless the player sets it: the
        /// repository's Game/Data, looked for upward from the current folder, then from the program's folder.
        /// </summary>
        public static string dataPath { get { return _dataPath; } set { _dataPath = Path.GetFullPath(value); } }
        public static string streamingAssetsPath { get { return Path.Combine(_dataPath, "StreamingAssets"); } }
        /// <summary>The writable folder (set by the player); a fresh temporary folder unless set.</summary>
        public static string persistentDataPath
        {
            get
            {
                if (_persistentDataPath == null) persistentDataPath = Path.Combine(Path.GetTempPath(), "unity-pdp-" + Guid.NewGuid().ToString("N"));
                return _persistentDataPath;
            }
            set { _persistentDataPath = Path.GetFullPath(value); Directory.CreateDirectory(_persistentDataPath); }
        }

        public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }
        public static int targetFrameRate { get; set; } = -1;
        public static bool runInBackground { get; set; }
        public static NetworkReachability internetReachability { get { return NetworkReachability.ReachableViaLocalAreaNetwork; } }

        /// <summary>Opening a browser is the host's business: the URL is logged.</summary>
        public static void OpenURL(string url) { Debug.Log("Application.OpenURL: " + url); }

        static bool _inLog;
        static int _mainThread;   // the thread that runs the frames; 0 before the first frame
        static readonly ConcurrentQueue<Tuple<string, string, LogType>> _fromOtherThreads = new ConcurrentQueue<Tuple<string, string, LogType>>();

        internal static void Log(string condition, string stackTrace, LogType type)
        {
            Console.Out.WriteLine(type == LogType.Log ? condition : type + ": " + condition);
            if (type == LogType.Exception) Console.Out.WriteLine(stackTrace);
            // handlers run on the main thread only: a message from another thread waits for the next frame
            if (_mainThread != 0 && Environment.CurrentManagedThreadId != _mainThread) _fromOtherThreads.Enqueue(Tuple.Create(condition, stackTrace, type));
            else Raise(condition, stackTrace, type);
        }

        static void Raise(string condition, string stackTrace, LogType type)
        {
            if (_inLog) return;   // a handler that logs again does not re-enter the handlers
            _inLog = true;
            try { logMessageReceived?.Invoke(condition, stackTrace, type); }
            catch (Exception e) { Console.Out.WriteLine("Exception in a log handler: " + e); }
            finally { _inLog = false; }
        }

        // Called by the player loop at the start of each frame, on the main thread.
        internal static void RaiseQueuedLogs()
        {
            _mainThread = Environment.CurrentManagedThreadId;
            Tuple<string, string, LogType> m;
            while (_fromOtherThreads.TryDequeue(out m)) Raise(m.Item1, m.Item2, m.Item3);
        }
    }

    public static class Screen
    {
        public static int width { get; private set; } = 1280;
        public static int height { get; private set; } = 720;
        public static void SetResolution(int w, int h, bool fullscreen) { width = w; height = h; }
    }

    public static class SystemInfo
    {
        public static bool supportsImageEffects { get { return false; } }
        public static bool supportsRenderTextures { get { return false; } }
    }

    /// <summary>The download cache of WWW.LoadFromCacheOrDownload: a folder under persistentDataPath.</summary>
    public static class Caching
    {
        internal static string Folder { get { return Path.Combine(Application.persistentDataPath, "UnityCache"); } }
        public static bool CleanCache()
        {
            if (Directory.Exists(Folder)) Directory.Delete(Folder, true);
            return true;
        }
    }
}
