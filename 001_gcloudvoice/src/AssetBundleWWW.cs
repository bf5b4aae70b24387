/*
 * Loads an asset bundle through WWW, either via the versioned cache keyed by a Hash128 or by a
 * plain request when caching is turned off. Progress, load state and error all read the WWW object
 * and report not-started values until Load creates it.
 */
using UnityEngine;

public class AssetBundleWWW : AssetBundleInterface
{
    public WWW _download;
    public Hash128 _waittingHash;
    public bool _isLoadFromCache = true;

    public override float progress
    {
        get
        {
            if (_download == null)
                return 0f;
            if (_download.isDone)
                return 1f;
            return _download.progress;
        }
    }

    public override bool isLoaded
    {
        get
        {
            return (_download != null && _download.isDone);
        }
    }
    public override string error
    {
        get
        {
            if (_download != null)
                return _download.error;
            else
                return string.Empty;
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
        if (_isLoadFromCache)
        {
            // The trailing 0 is the CRC argument, so no CRC check is requested.
            _download = WWW.LoadFromCacheOrDownload(_waittingURL, _waittingHash, 0u);
        }
        else
        {
            _download = new WWW(_waittingURL);
        }
    }

    public override void Clear()
    {
        _attachNode.Detach();
        _attachNode.Data = null;
        _download.Dispose();
        _download = null;
    }
}
