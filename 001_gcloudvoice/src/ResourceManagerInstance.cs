/*
 * Owns the single ResourceManager and boots it by loading the AssetBundleManifest of the VIB, PRO
 * and RES groups through one ResourceRequestList. When all three are done, the manifests go to the
 * manager, the loaders are ended and ReadyCallback fires. Update must run every frame to drive
 * AssetBundleInterface and any deferred GC.
 */
using UnityEngine;


public static class ResourceManagerInstance
{
    public delegate void DeleCallback();
    public static DeleCallback ReadyCallback;

    private static ResourceManager _instance = new ResourceManager();
    public static ResourceManager Instance
    {
        get
        {
            return _instance;
        }
    }

    /// <summary>
    /// Set by AsynExecGC and consumed by the next Update, so the cleanup runs at a frame boundary
    /// rather than inside the caller.
    /// </summary>
    private static bool _GC = false;

    private static ResourceRequest<AssetBundleManifest> _vibManifestLoader = new ResourceRequest<AssetBundleManifest>();
    private static ResourceRequest<AssetBundleManifest> _proManifestLoader = new ResourceRequest<AssetBundleManifest>();
    private static ResourceRequest<AssetBundleManifest> _resManifestLoader = new ResourceRequest<AssetBundleManifest>();
    private static ResourceRequestList _loaderList = new ResourceRequestList();
   

    public static void Start()
    {
        _vibManifestLoader.StartEx(UnityAssisstant.GROUP_VIB, "AssetBundleManifest", false, null, UnityAssisstant.GROUP_VIB);
        _loaderList.Attach(_vibManifestLoader);
        _proManifestLoader.StartEx(UnityAssisstant.GROUP_PRO, "AssetBundleManifest", false, null, UnityAssisstant.GROUP_PRO);
        _loaderList.Attach(_proManifestLoader);
        _resManifestLoader.StartEx(UnityAssisstant.GROUP_RES, "AssetBundleManifest", false, null, UnityAssisstant.GROUP_RES);
        _loaderList.Attach(_resManifestLoader);
        // Completion is only reported from ResourceRequestInterface.UpdateAll, so setting the
        // callback after the requests start still catches it.
        _loaderList.CompleteCallback = OnManifestLoad;
        
    }

    public static void Update()
    {
        AssetBundleInterface.UpdateAll();
        if (_GC)
        {
            ExecGC();
        }
    }

    public static void ExecGC()
    {
        _GC = false;
        Instance.FreeUseless();
        Instance.UpdateNessessary();
        System.GC.Collect();
    }

    public static void AsynExecGC()
    {
        _GC = true;
    }

    private static void OnManifestLoad()
    {
        Instance.SetManifest(UnityAssisstant.GROUP_VIB, _vibManifestLoader.TObject);
        Instance.SetManifest(UnityAssisstant.GROUP_PRO, _proManifestLoader.TObject);
        Instance.SetManifest(UnityAssisstant.GROUP_RES, _resManifestLoader.TObject);
        // The manifests have already been handed over, so the loaders can be ended; Clear then
        // drops the list's callbacks.
        _loaderList.End(ResourceRequestList.ClearType.IMMEDIATE);
        _loaderList.Clear();
        if (ReadyCallback != null) ReadyCallback();
    }
}
