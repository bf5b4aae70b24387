/*
 * Loads an asset bundle synchronously from a local path when the shared queue starts it, so
 * progress and isLoaded report 1 and true even before Load runs; Clear takes it out of the queue
 * and drops the bundle reference.
 */
using UnityEngine;

public class AssetBundleFile : AssetBundleInterface
{
    public AssetBundle _download;

    public override float progress
    {
        get
        {
            return 1f;
        }
    }

    public override bool isLoaded
    {
        get
        {
            return true;
        }
    }

    public override AssetBundle assetBundle
    {
        get
        {
            return _download;
        }
    }

    public override void Load()
    {
        _download = AssetBundle.LoadFromFile(_waittingURL);
    }

    public override void Clear()
    {
        _attachNode.Detach();
        _attachNode.Data = null;
        _download = null;
    }
}
