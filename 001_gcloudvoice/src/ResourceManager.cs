/*
 * Caches asset bundle resources by bundle name and decides how each is fetched. Load finds a
 * manifest that knows the bundle, creates or reuses the resource and its dependencies through
 * _Load, and adds a reference; Unload only removes one. FreeUseless later frees whatever has
 * dropped to zero, repeating until nothing changes so that dependencies released by a freed bundle
 * are freed too. The static Cached and Async settings choose between the cached WWW, asynchronous
 * file and synchronous file loaders.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ResourceManager
{
    public static string DependecyStr = "[Dependecy]";
    public static string URL;
    public static bool Cached = false;
    public static bool Async = true;
    public static long CacheSize = 1024L * 1024L * 1024L;

    /// <summary>
    /// Keyed by bundle name alone, so the same name requested under two groups shares one resource
    /// and keeps the first group's URL.
    /// </summary>
    private Dictionary<string, AssetBundleResource> _resourceList = new Dictionary<string, AssetBundleResource>();
    private HashSet<string> _errorResourceList = new HashSet<string>();
    private List<AssetBundleResource> _nessessaryResourceList = new List<AssetBundleResource>();
    private List<string> CACHE_RemoveList = new List<string>();
    private Dictionary<string, AssetBundleManifest> _manifestList = new Dictionary<string, AssetBundleManifest>();

    /// <summary>
    /// Averages the list built by the last UpdateNessessary; when that list is empty the divisor
    /// becomes 1 and the result is 0.
    /// </summary>
    public float Progress
    {
        get
        {
            float progress = 0f;
            Int32 Count = 0;
            for (Int32 index = 0; index < _nessessaryResourceList.Count; index++)
            {
                AssetBundleResource resource = _nessessaryResourceList[index];

                progress += resource.Progress;
                ++Count;
            }

            return progress / Math.Max(Count, 1);
        }
    }

    public Dictionary<string, AssetBundleResource> ResList
    {
        get
        {
            return _resourceList;
        }
    }

    public void SetManifest(String group, AssetBundleManifest manifest)
    {
        _manifestList[group] = manifest;
    }

    /// <summary>
    /// group may be replaced by the group whose manifest has a valid hash for this bundle.
    /// Nessessary is overwritten on every call, and only the requested bundle gets a reference
    /// here; its dependencies get theirs from SetDependecies.
    /// </summary>
    public AssetBundleResource Load(String group, String assetBundleName, Boolean nessessary)
    {
        AssetBundleManifest manifest = GetManifest(ref group, assetBundleName);

        AssetBundleResource resource = _Load(manifest, group, assetBundleName, String.Empty);
        resource.Nessessary = nessessary;

        if (null != manifest)
        {
            LoadDependencies(manifest, group, assetBundleName, resource);
        }

        resource.AddRefCount();
        return resource;
    }

    private void LoadDependencies(AssetBundleManifest manifest, String group, String assetBundleName, AssetBundleResource resource)
    {
        // Dependencies are attached once per resource, so repeated loads add no further dependency
        // references.
        if (null != resource.Dependencies)
        {
            return;
        }

        List<AssetBundleResource> dependencies = new List<AssetBundleResource>();

        // GetAllDependencies returns both direct and indirect dependencies, so one flat list
        // covers the whole chain.
        string[] manifests = manifest.GetAllDependencies(assetBundleName);
        if (manifests != null && manifests.Length > 0)
        {
            Int32 Count = manifests.Length;
            dependencies.Capacity = Count;
            for (Int32 index = 0; index < Count; index++)
            {
                string dependecyName = manifests[index];

                AssetBundleResource dependency = _Load(manifest, group, dependecyName, DependecyStr);
                dependencies.Add(dependency);
            }
        }

        resource.SetDependecies(dependencies);
    }

    /// <summary>
    /// Lowers the count only; nothing is freed until FreeUseless runs.
    /// </summary>
    public void Unload(AssetBundleResource resource)
    {
        if (null == resource)
        {
            return;
        }

        resource.DelRefCount();
    }

    /// <summary>
    /// Example: A depends on B, and neither has any other reference. A pass clears A, which drops
    /// B's count to zero. B is cleared in the same pass if it is visited after A, otherwise in the
    /// next one, and a final pass that removes nothing ends the loop.
    /// </summary>
    public void FreeUseless()
    {
        while (true)
        {
            int Count = _FreeUseless();
            if (Count <= 0)
            {
                break;
            }
        }
        Resources.UnloadUnusedAssets();
    }

    private int _FreeUseless()
    {
        CACHE_RemoveList.Clear();
        // Keys are gathered here and removed after the loop because a dictionary cannot change
        // while it is being enumerated.
        foreach (KeyValuePair<string, AssetBundleResource> pair in _resourceList)
        {
            AssetBundleResource resource = pair.Value;
            if (!resource.Clearable())
            {
                continue;
            }

            CACHE_RemoveList.Add(pair.Key);
            resource.Clear();
        }

        for (int index = 0; index < CACHE_RemoveList.Count; index++)
        {
            _resourceList.Remove(CACHE_RemoveList[index]);
        }
        int ret = CACHE_RemoveList.Count;
        CACHE_RemoveList.Clear();
        return ret;
    }

    /// <summary>
    /// Keeps only resources marked necessary that are not yet ready, so Progress covers outstanding
    /// necessary loads.
    /// </summary>
    public void UpdateNessessary()
    {
        _nessessaryResourceList.Clear();

        foreach (KeyValuePair<string, AssetBundleResource> pair in _resourceList)
        {
            AssetBundleResource resource = pair.Value;

            if (resource.IsReady || !resource.Nessessary)
            {
                continue;
            }

            _nessessaryResourceList.Add(resource);
        }
    }

    private AssetBundleResource _Load(AssetBundleManifest manifest, String group, string assetBundleName, string logAppend)
    {
        AssetBundleResource resource = null;
        if (_resourceList.TryGetValue(assetBundleName, out resource))
        {
            return resource;
        }

        resource = new AssetBundleResource();
        resource.SetName(assetBundleName);

        // URL is a prefix with no separator added after it; with group res and bundle ui the path
        // is URL followed by res/ui.
        string httpPath = ResourceManager.URL + group + "/" + assetBundleName;
        ViDebuger.Debug("ResourceManager._Load(URL=" + httpPath + ")");

        if (null != manifest)
        {
            Hash128 hash = manifest.GetAssetBundleHash(assetBundleName);
            if (hash.isValid)
            {
                // Cached takes priority over Async; the bundle is loaded synchronously from the
                // path only when both are off.
                if (ResourceManager.Cached)
                {
                    // 有缓存版本。
                    resource.Download = AssetBundleInterface.LoadFromCacheOrDownload(httpPath, hash, true);
                }
                else if (ResourceManager.Async)
                {
                    // 无缓存版本
                    resource.Download = AssetBundleInterface.LoadFromFileAsync(httpPath);
                }
                else
                {
                    resource.Download = AssetBundleInterface.LoadFromFile(httpPath);
                }
            }
            else
            {
                // With no valid hash the resource gets an Error and no Download, so it does not
                // become ready but can be cleared at once.
                if (false == _errorResourceList.Contains(httpPath))
                {
                    _errorResourceList.Add(httpPath);
                }
                resource.Error = "File.Hash not exist!";
            }
        }
        else
        {
            // group无效。
            if (ResourceManager.Cached)
            {
                // Without a manifest there is no hash to version the cache, so passing false makes
                // AssetBundleWWW fetch with a plain WWW request.
                resource.Download = AssetBundleInterface.LoadFromCacheOrDownload(httpPath, new Hash128(), false);
            }
            else if (ResourceManager.Async)
            {
                resource.Download = AssetBundleInterface.LoadFromFileAsync(httpPath);
            }
            else
            {
                resource.Download = AssetBundleInterface.LoadFromFile(httpPath);
            }
        }

        _resourceList.Add(assetBundleName, resource);
        return resource;
    }

    /// <summary>
    /// Prefers the requested group's manifest when it has a valid hash for the bundle, then tries
    /// the other manifests in dictionary order and rewrites group to the one that matched; returns
    /// null if none matches.
    /// </summary>
    private AssetBundleManifest GetManifest(ref String group, String assetBundleName)
    {
        AssetBundleManifest manifest = null;
        _manifestList.TryGetValue(group, out manifest);
        if (null != manifest)
        {
            Hash128 hash = manifest.GetAssetBundleHash(assetBundleName);
            if (hash.isValid)
            {
                return manifest;
            }
        }

        foreach (KeyValuePair<String, AssetBundleManifest> item in _manifestList)
        {
            AssetBundleManifest manifest2 = item.Value;
            if (null == manifest2)
            {
                continue;
            }

            Hash128 hash = manifest2.GetAssetBundleHash(assetBundleName);
            if (hash.isValid)
            {
                group = item.Key;
                return manifest2;
            }
        }

        return null;
    }
}
