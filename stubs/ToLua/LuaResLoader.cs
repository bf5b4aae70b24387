// Stands in for tolua's runtime: the loader that finds Lua scripts in the game's Lua folder and Lua asset bundles.
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace LuaInterface
{
    /// <summary>
    /// DoFile and require read scripts through the loader: first from the search paths
    /// (LuaConst.luaDir, then those added), then from the bundles added with AddBundle. A script
    /// "a/b/c.lua" lives in bundle "lua_a_b" ("lua" for the top folder) as TextAsset "c.lua.bytes".
    /// </summary>
    public class LuaResLoader : IDisposable
    {
        static LuaResLoader _instance;

        readonly List<string> _searchPaths = new List<string>();
        readonly Dictionary<string, AssetBundle> _bundles = new Dictionary<string, AssetBundle>();

        public LuaResLoader()
        {
            _instance = this;
            _searchPaths.Add(LuaConst.luaDir);
        }

        /// <summary>
        /// The loader in use; a state made before any loader gets one with the default search path.
        /// </summary>
        internal static LuaResLoader Get()
        {
            return _instance ?? new LuaResLoader();
        }

        /// <summary>
        /// Opens LuaConst.luaResDir/name.unity3d when the file is there; a missing bundle is skipped.
        /// </summary>
        public void AddBundle(string bundleName)
        {
            string path = Path.Combine(LuaConst.luaResDir, bundleName + ".unity3d");
            if (!_bundles.ContainsKey(bundleName) && File.Exists(path))
            {
                AssetBundle bundle = AssetBundle.LoadFromFile(path);
                if (bundle != null)
                {
                    _bundles[bundleName] = bundle;
                }
            }
        }

        public void AddSearchPath(string path)
        {
            if (!_searchPaths.Contains(path))
            {
                _searchPaths.Add(path);
            }
        }

        public byte[] ReadFile(string fileName)
        {
            fileName = fileName.Replace('\\', '/');
            foreach (string dir in _searchPaths)
            {
                string path = Path.Combine(dir, fileName);
                if (File.Exists(path))
                {
                    return File.ReadAllBytes(path);
                }
            }

            int slash = fileName.LastIndexOf('/');
            string bundleName = slash < 0 ? "lua" : "lua_" + fileName.Substring(0, slash).Replace('/', '_').ToLowerInvariant();
            AssetBundle bundle;
            if (_bundles.TryGetValue(bundleName, out bundle))
            {
                TextAsset asset = bundle.LoadAsset(fileName.Substring(slash + 1) + ".bytes") as TextAsset;
                if (asset != null)
                {
                    return asset.bytes;
                }
            }
            return null;
        }

        public void Dispose()
        {
            foreach (AssetBundle bundle in _bundles.Values)
            {
                bundle.Unload(true);
            }
            _bundles.Clear();
            if (_instance == this)
            {
                _instance = null;
            }
        }
    }
}
