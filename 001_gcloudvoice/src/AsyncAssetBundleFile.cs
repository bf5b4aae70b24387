/*
 * Starts an asynchronous asset bundle load from a local path and exposes the request's state;
 * progress is 0 before Load, the request's own value while running, and 1 once the request is
 * done.
 */
using UnityEngine;

public class AsyncAssetBundleFile : AssetBundleInterface
{
    public AssetBundleCreateRequest _download;

    public override float progress
    {
        get
        {
            if (_download == null)
            {
                return 0f;
            }
            else if (_download.isDone)
            {
                return 1f;
            }
            return _download.progress;
        }
    }

    public override bool isLoaded
    {
        get
        {
            // Once this turns true, the next UpdateAll frees this entry's slot in the working
            // list.
            return (_download != null && _download.isDone);
        }
    }
    public override AssetBundle assetBundle
    {
        get
        {
            return _download.assetBundle;
        }
    }

    public override void Load()
    {
        _download = AssetBundle.LoadFromFileAsync(_waittingURL);
    }

    public override void Clear()
    {
        _attachNode.Detach();
        _attachNode.Data = null;
        _download = null;
    }
}
