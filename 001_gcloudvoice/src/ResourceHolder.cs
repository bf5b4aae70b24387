/*
 * Remembers the bundles a caller has asked for, keyed by lower-cased path. Each one is loaded once
 * through the shared resource manager, and all of them are released in one Free call.
 */
using System.Collections.Generic;

public class ResourceHolder
{
    private Dictionary<string, AssetBundleResource> _list = new Dictionary<string, AssetBundleResource>();

    public void Hold(string path, string file, bool nessessary)
    {
        if (string.IsNullOrEmpty(file))
        {
            return;
        }

        string assetName = null;
        // A separator is added only when path lacks a trailing slash. Example: UI with Main and
        // UI/ with Main both become ui/main.
        if (path.Length > 0 && path[path.Length - 1] == '/')
        {
            assetName = path + file;
        }
        else
        {
            assetName = path + "/" + file;
        }

        assetName = assetName.ToLower();
        if (string.IsNullOrEmpty(assetName))
        {
            return;
        }

        if (_list.ContainsKey(assetName))
        {
            return;
        }

        AssetBundleResource assetBundle = ResourceManagerInstance.Instance.Load(UnityAssisstant.GROUP_RES, assetName, nessessary);
        _list.Add(assetName, assetBundle);
    }

    public void Free()
    {
        foreach (KeyValuePair<string, AssetBundleResource> pair in _list)
        {
            AssetBundleResource assetBundle = pair.Value;
            // Unload only lowers the reference count; the bundle is freed later by the manager's
            // cleanup.
            ResourceManagerInstance.Instance.Unload(assetBundle);
        }
        _list.Clear();
    }
}
