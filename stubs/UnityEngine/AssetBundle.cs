// Stands in for the Unity engine: AssetBundle and AssetBundleManifest over a plain on-disk form (a folder, or a zip of one), Hash128, async requests.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;

namespace UnityEngine
{
    /// <summary>
    /// A bundle is a folder (or a zip archive of that folder's content). Each file in it is one asset, named by its
    /// path inside the bundle in lower case, e.g. "assets/vibprefab/spellstruct.prefab"; what it becomes is told
    /// by AssetFile.Read. LoadAsset finds an asset by that full name or by its file name with or without extension.
    /// </summary>
    public class AssetBundle : Object
    {
        static readonly Dictionary<string, AssetBundle> _open = new Dictionary<string, AssetBundle>();
        readonly string _key;
        readonly Dictionary<string, Func<byte[]>> _files = new Dictionary<string, Func<byte[]>>();
        readonly Dictionary<string, string> _names = new Dictionary<string, string>();   // lower-case key -> file name as written
        readonly Dictionary<string, Object> _loaded = new Dictionary<string, Object>();

        AssetBundle(string key) { _key = key; name = Path.GetFileName(key); }

        public static AssetBundle LoadFromFile(string path)
        {
            path = AssetFile.LocalPath(path);
            string key = Path.GetFullPath(path);
            if (_open.ContainsKey(key))
            {
                Debug.LogError("The AssetBundle '" + path + "' can't be loaded because another AssetBundle with the same files is already loaded.");
                return null;
            }
            var bundle = new AssetBundle(key);
            if (Directory.Exists(path))
            {
                foreach (string f in Directory.GetFiles(path, "*", SearchOption.AllDirectories))
                {
                    string file = f;
                    bundle.Add(Path.GetRelativePath(path, f), () => File.ReadAllBytes(file));
                }
            }
            else if (File.Exists(path)) bundle.ReadZip(File.ReadAllBytes(path));
            else
            {
                Debug.LogError("Unable to open archive file: " + path);
                return null;
            }
            _open[key] = bundle;
            return bundle;
        }

        /// <summary>A bundle from the bytes of its zip form (as WWW downloads it).</summary>
        internal static AssetBundle FromBytes(byte[] data, string url)
        {
            string key = "memory:" + url;
            if (_open.ContainsKey(key)) return null;
            var bundle = new AssetBundle(key);
            try { bundle.ReadZip(data); }
            catch (InvalidDataException) { return null; }
            _open[key] = bundle;
            return bundle;
        }

        void ReadZip(byte[] data)
        {
            using (var zip = new ZipArchive(new MemoryStream(data), ZipArchiveMode.Read))
                foreach (ZipArchiveEntry e in zip.Entries)
                {
                    if (e.FullName.EndsWith("/")) continue;
                    var ms = new MemoryStream();
                    using (Stream s = e.Open()) s.CopyTo(ms);
                    byte[] bytes = ms.ToArray();
                    Add(e.FullName, () => bytes);
                }
        }

        void Add(string file, Func<byte[]> read)
        {
            string key = file.Replace('\\', '/').ToLowerInvariant();
            _files[key] = read;
            _names[key] = Path.GetFileName(file);
        }

        public static AssetBundleCreateRequest LoadFromFileAsync(string path)
        {
            return new AssetBundleCreateRequest { assetBundle = LoadFromFile(path) };
        }

        string Match(string assetName)
        {
            string n = assetName.Replace('\\', '/').ToLowerInvariant();
            if (_files.ContainsKey(n)) return n;
            foreach (string k in _files.Keys)
            {
                string file = k.Substring(k.LastIndexOf('/') + 1);
                if (file == n || Path.GetFileNameWithoutExtension(file) == n || Path.ChangeExtension(k, null) == n) return k;
            }
            return null;
        }

        Object Load(string key)
        {
            Object o;
            if (!_loaded.TryGetValue(key, out o) || !o) _loaded[key] = o = AssetFile.Read(_names[key], _files[key]());
            return o;
        }

        public Object LoadAsset(string name) { return LoadAsset(name, typeof(Object)); }
        public T LoadAsset<T>(string name) where T : Object { return (T)LoadAsset(name, typeof(T)); }
        public Object LoadAsset(string name, Type type)
        {
            string key = Match(name);
            if (key == null) return null;
            Object o = Load(key);
            return type.IsInstanceOfType(o) ? o : null;
        }
        public AssetBundleRequest LoadAssetAsync(string name) { return LoadAssetAsync(name, typeof(Object)); }
        public AssetBundleRequest LoadAssetAsync<T>(string name) { return LoadAssetAsync(name, typeof(T)); }
        public AssetBundleRequest LoadAssetAsync(string name, Type type)
        {
            Object o = LoadAsset(name, type);
            return new AssetBundleRequest { asset = o };
        }

        public Object[] LoadAllAssets() { return LoadAllAssets(typeof(Object)); }
        public T[] LoadAllAssets<T>() where T : Object { return LoadAllAssets(typeof(T)).Cast<T>().ToArray(); }
        public Object[] LoadAllAssets(Type type)
        {
            return _files.Keys.OrderBy(k => k, StringComparer.Ordinal).Select(Load).Where(type.IsInstanceOfType).ToArray();
        }

        /// <summary>Closes the bundle; with true the objects loaded from it are destroyed too.</summary>
        public void Unload(bool unloadAllLoadedObjects)
        {
            if (unloadAllLoadedObjects)
                foreach (Object o in _loaded.Values) if (o) DestroyImmediate(o);
            _loaded.Clear();
            _open.Remove(_key);
            _destroyed = true;
        }
    }

    /// <summary>
    /// The asset "AssetBundleManifest" of a group's manifest bundle: a text file with one line per bundle,
    /// "name hash dependency1 dependency2 ...", the hash as 32 hex digits.
    /// </summary>
    public class AssetBundleManifest : Object
    {
        readonly Dictionary<string, KeyValuePair<Hash128, string[]>> _bundles = new Dictionary<string, KeyValuePair<Hash128, string[]>>();

        internal AssetBundleManifest(string text)
        {
            foreach (string line in text.Split('\n'))
            {
                string[] parts = line.Split(new[] { ' ', '\t', '\r' }, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length >= 2) _bundles[parts[0]] = new KeyValuePair<Hash128, string[]>(Hash128.Parse(parts[1]), parts.Skip(2).ToArray());
            }
        }

        public Hash128 GetAssetBundleHash(string assetBundleName)
        {
            KeyValuePair<Hash128, string[]> b;
            return _bundles.TryGetValue(assetBundleName, out b) ? b.Key : new Hash128();
        }
        public string[] GetDirectDependencies(string assetBundleName)
        {
            KeyValuePair<Hash128, string[]> b;
            return _bundles.TryGetValue(assetBundleName, out b) ? b.Value : new string[0];
        }
        /// <summary>Direct and indirect dependencies, each once.</summary>
        public string[] GetAllDependencies(string assetBundleName)
        {
            var all = new List<string>();
            var todo = new Queue<string>(GetDirectDependencies(assetBundleName));
            while (todo.Count > 0)
            {
                string d = todo.Dequeue();
                if (d == assetBundleName || all.Contains(d)) continue;
                all.Add(d);
                foreach (string dd in GetDirectDependencies(d)) todo.Enqueue(dd);
            }
            return all.ToArray();
        }
    }

    [Serializable]
    public struct Hash128
    {
        uint _u0, _u1, _u2, _u3;
        public Hash128(uint u32_0, uint u32_1, uint u32_2, uint u32_3) { _u0 = u32_0; _u1 = u32_1; _u2 = u32_2; _u3 = u32_3; }

        public bool isValid { get { return (_u0 | _u1 | _u2 | _u3) != 0; } }
        public static Hash128 Parse(string hashString)
        {
            string h = (hashString ?? string.Empty).PadRight(32, '0');
            Func<int, uint> part = i => uint.TryParse(h.Substring(i * 8, 8), System.Globalization.NumberStyles.HexNumber, null, out uint v) ? v : 0u;
            return new Hash128(part(0), part(1), part(2), part(3));
        }
        public override string ToString() { return _u0.ToString("x8") + _u1.ToString("x8") + _u2.ToString("x8") + _u3.ToString("x8"); }
    }

    /// <summary>Loads complete at once in this stand-in: isDone is true when the request is handed out.</summary>
    public class AsyncOperation : YieldInstruction
    {
        public bool isDone { get { return true; } }
        public float progress { get { return 1f; } }
        public int priority { get; set; }
    }

    public class AssetBundleCreateRequest : AsyncOperation
    {
        public AssetBundle assetBundle { get; internal set; }
    }

    public class AssetBundleRequest : AsyncOperation
    {
        public Object asset { get; internal set; }
    }

    /// <summary>What an asset file becomes, by its name: see AssetBundle and Resources.</summary>
    internal static class AssetFile
    {
        internal static string LocalPath(string path)
        {
            return path.StartsWith("file://", StringComparison.OrdinalIgnoreCase) ? new Uri(path).LocalPath : path;
        }

        /// <summary>
        /// "assetbundlemanifest" -> AssetBundleManifest; *.prefab -> GameObject (JSON, see Prefab.Read);
        /// *.asset -> ScriptableObject (JSON {"type": ..., "fields": {...}}); *.png, *.jpg -> Texture2D; *.wav, *.ogg, *.mp3 ->
        /// a blank AudioClip; else TextAsset.
        /// </summary>
        internal static Object Read(string fileName, byte[] bytes)
        {
            string ext = Path.GetExtension(fileName).ToLowerInvariant();
            string baseName = Path.GetFileNameWithoutExtension(fileName);
            Object o;
            if (baseName.Equals("assetbundlemanifest", StringComparison.OrdinalIgnoreCase)) o = new AssetBundleManifest(Encoding.UTF8.GetString(bytes));
            else if (ext == ".prefab") o = Prefab.Read(Encoding.UTF8.GetString(bytes));
            else if (ext == ".asset") o = Prefab.ReadScriptable(Encoding.UTF8.GetString(bytes));
            else if (ext == ".png" || ext == ".jpg") o = Texture2D.FromFile(bytes);
            else if (ext == ".wav" || ext == ".ogg" || ext == ".mp3") o = new AudioClip();   // a blank placeholder
            else o = new TextAsset(bytes);
            o.name = baseName;
            return o;
        }
    }
}
