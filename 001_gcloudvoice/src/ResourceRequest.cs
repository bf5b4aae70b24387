/*
 * Asset loading requests polled from one static loop. Start and StartEx release any earlier
 * resource, ask ResourceManagerInstance for the bundle in a group and link the request's _tickNode
 * into UpdateList. UpdateAll waits out any delay, calls the subclass Update, and once IsDone holds
 * unlinks the node and runs the callbacks. ResourceRequestList fires one callback when all its
 * requests are done, and AsynEnd queues a request to be ended by the next UpdateAll.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public abstract class ResourceRequestInterface : IDisposable
{
    /// <summary>
    /// Both lists link the same per-request node, _tickNode.
    /// </summary>
    private static ViDoubleLink2<ResourceRequestInterface> UpdateList = new ViDoubleLink2<ResourceRequestInterface>();
    private static ViDoubleLink2<ResourceRequestInterface> EndList = new ViDoubleLink2<ResourceRequestInterface>();
    /// <summary>
    /// When true, even requests started as synchronous load their asset with LoadAssetAsync.
    /// </summary>
    public static bool ForceAsynLoad = false;

    public delegate void DeleComplete(ResourceRequestInterface request);
    public DeleComplete CompleteCallback;
    /// <summary>
    /// CompleteCallback is replaced by every Start. CompleteCallbackList is the multicast slot
    /// ResourceRequestList subscribes to; it survives Start, but End clears both.
    /// </summary>
    public DeleComplete CompleteCallbackList;
    /// <summary>
    /// When true, callbacks also run after a load error, with Object left null.
    /// </summary>
    public bool LoadFailInvoke;
    public string Tag;
    protected string _bundleName;
    protected string _sectionName;
    protected bool _asyn;
    protected string _error;
    protected AssetBundleResource _resource;
    protected AssetBundleRequest _request;
    protected UnityEngine.Object _object;

    private float _delayDuration;


    public static void UpdateAll(float deltaTime)
    {
        ViDoubleLinkNode2<ResourceRequestInterface> list = UpdateList.GetHead();
        while (!UpdateList.IsEnd(list))
        {
            ResourceRequestInterface request = list.Data;
            // The cursor moves on before the request is processed because Detach or End below
            // unlinks the current node.
            ViDoubleLink2<ResourceRequestInterface>.Next(ref list);
            // Example: SetDelay(0.5) with 0.016 s frames skips Update for 31 passes and polls from
            // the 32nd.
            request._delayDuration -= deltaTime;
            if (request._delayDuration > 0) continue;
            request.Update();
            if (request.IsDone() == false) continue;
            request._tickNode.Detach();
            request.Invoke();
        }

        list = EndList.GetHead();
        while (!EndList.IsEnd(list))
        {
            ResourceRequestInterface request = list.Data;
            ViDoubleLink2<ResourceRequestInterface>.Next(ref list);
            request.End();
        }
    }
    public UnityEngine.Object Object
    {
        get
        {
            return _object;
        }
    }

    public string SectionName
    {
        get
        {
            return _sectionName;
        }
    }

    public bool Loading
    {
        get
        {
            return _tickNode.IsAttach();
        }
    }

    public void SetDelay(float duration)
    {
        _delayDuration = duration;
    }

    public void Start(string path, string name)
    {
        Start(path, name, true, null, UnityAssisstant.GROUP_RES);
    }

    public void Start(string path, string name, string group)
    {
        Start(path, name, true, null, group);
    }

    public void Start(string path, string name, DeleComplete completeCallback)
    {
        Start(path, name, true, completeCallback, UnityAssisstant.GROUP_RES);
    }

    public void Start(string path, string name, DeleComplete completeCallback, string group)
    {
        Start(path, name, true, completeCallback, group);
    }

    public void Start(string path, string name, bool asyn, DeleComplete completeCallback)
    {
        Start(path, name, asyn, completeCallback, UnityAssisstant.GROUP_RES);
    }

    /// <summary>
    /// Resets the delay and the object, so SetDelay must come after Start. The bundle name joins
    /// the lowercased path and name with one slash: ("UI/Main", "Btn") gives "ui/main/btn" and
    /// ("ui/", "btn") gives "ui/btn". An error the manager already reports ends the request on the
    /// first poll.
    /// </summary>
    public void Start(string path, string name, bool asyn, DeleComplete completeCallback, string group)
    {
        CancelRequest();
        _object = null;
        _delayDuration = 0;
        CompleteCallback = completeCallback;

        string pathLower = path.ToLower();
        string nameLower = name.ToLower();
        if (pathLower.Length > 0 && pathLower[pathLower.Length - 1] == '/')
        {
            _bundleName = pathLower + nameLower;
        }
        else
        {
            _bundleName = pathLower + "/" + nameLower;
        }
        _sectionName = nameLower;
        _asyn = asyn;
        _resource = ResourceManagerInstance.Instance.Load(group, _bundleName, !asyn);
        _error = GetError(_resource);
        _tickNode.Data = this;
        UpdateList.PushBack(_tickNode);
    }

    /// <summary>
    /// Takes the bundle name and section as given, only lowercased; unlike Start it keeps any delay
    /// set earlier.
    /// </summary>
    public void StartEx(string assetBundle, string section, bool asyn, DeleComplete completeCallback, string group)
    {
        CancelRequest();
        _error = null;
        _object = null;
        CompleteCallback = completeCallback;
        _bundleName = assetBundle.ToLower();
        _sectionName = section.ToLower();
        _asyn = asyn;

        _resource = ResourceManagerInstance.Instance.Load(group, _bundleName, !asyn);
        _error = GetError(_resource);

        _tickNode.Data = this;
        UpdateList.PushBack(_tickNode);
    }

    /// <summary>
    /// Also clears CompleteCallbackList, so a ResourceRequestList holding this request is no longer
    /// told when it finishes.
    /// </summary>
    public void End()
    {
        CancelRequest();
        _error = null;
        _object = null;
        _tickNode.Detach();
        _tickNode.Data = null;
        CompleteCallback = null;
        CompleteCallbackList = null;
        _delayDuration = 0;
    }

    /// <summary>
    /// Defers End to the EndList pass of the next UpdateAll.
    /// </summary>
    public void AsynEnd()
    {
        _tickNode.Data = this;
        EndList.PushBack(_tickNode);
    }

    /// <summary>
    /// A pending asynchronous asset load is waited out before its bundle is released to the
    /// manager.
    /// </summary>
    private void CancelRequest()
    {
        if (_resource != null)
        {
            if (_request != null)
            {
                _resource.WaitEnd(_request);
            }
            ResourceManagerInstance.Instance.Unload(_resource);
            _resource = null;
        }
        _request = null;
    }
    public abstract void Update();
    public abstract bool IsDone();

    /// <summary>
    /// Errors are logged with bundle, section and frame; callbacks then run only if LoadFailInvoke
    /// is set.
    /// </summary>
    public void Invoke()
    {
        if (string.IsNullOrEmpty(_error))
        {
            _Invoke();
        }
        else
        {
            ViDebuger.Warning("LoadFail(" + _bundleName + ", " + _sectionName + ") " + _error + "![FRAME=" + Time.frameCount + "]");
            if (LoadFailInvoke)
            {
                _Invoke();
            }
        }
    }

    private void _Invoke()
    {
        if (CompleteCallback != null)
        {
            CompleteCallback(this);
        }
        if (CompleteCallbackList != null)
        {
            CompleteCallbackList(this);
        }
    }

    protected ViDoubleLinkNode2<ResourceRequestInterface> _tickNode = new ViDoubleLinkNode2<ResourceRequestInterface>();

    static List<string> CACHE_ErrorList = new List<string>();
    /// <summary>
    /// Uses one shared static buffer and joins the manager's messages with no separator; null means
    /// no error.
    /// </summary>
    static string GetError(AssetBundleResource resource)
    {
        CACHE_ErrorList.Clear();
        resource.GetError(CACHE_ErrorList);
        if (CACHE_ErrorList.Count <= 0)
        {
            return null;
        }
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        for (int i = 0; i < CACHE_ErrorList.Count; i++)
        {
            sb.Append(CACHE_ErrorList[i]);
        }
        return sb.ToString();
    }

    public void Dispose() { End(); }
}

public class ResourceRequest<T> : ResourceRequestInterface where T : UnityEngine.Object
{
    public ResourceRequest()
    {
        LoadFailInvoke = false;
    }

    public ResourceRequest(bool loadFailInvoke)
    {
        LoadFailInvoke = loadFailInvoke;
    }

    public T TObject
    {
        get
        {
            return _object as T;
        }
    }

    /// <summary>
    /// Polls in stages: it waits for the bundle download, records a download error, then loads the
    /// section. Synchronous requests call LoadAsset and finish within this call. Asynchronous ones
    /// start LoadAssetAsync&lt;T&gt; once and check it on later polls. A missing asset becomes an
    /// error, so IsDone still ends the request.
    /// </summary>
    public override void Update()
    {
        if (_resource.IsReady == false) return;
        if (string.IsNullOrEmpty(_resource.Download.error) == false)
        {
            _error = _resource.Download.error;
            return;
        }
        if (_resource.Download.assetBundle == null) return;

        if (ResourceRequestInterface.ForceAsynLoad == false && _asyn == false)
        {
            // LoadAsset here is untyped, so TObject returns null when the asset is not a T.
            _object = _resource.Download.assetBundle.LoadAsset(_sectionName);
            if (_object == null) _error = "asset not found in bundle";
        }
        else
        {
            if (_request == null)
            {
                _request = _resource.Download.assetBundle.LoadAssetAsync<T>(_sectionName);
            }
            if (_request != null && _request.isDone == true)
            {
                _object = _request.asset;
                if (_object == null) _error = "asset not found in bundle";
                _request = null;
            }
        }
    }

    public override bool IsDone()
    {
        if (string.IsNullOrEmpty(_error) == false) return true;
        return _object != null;
    }
}
/// <summary>
/// Yields the loaded AssetBundle itself as Object rather than an asset inside it.
/// </summary>
public class AssetBundleResourceRequest : ResourceRequest<UnityEngine.Object>
{
    public AssetBundleResourceRequest()
        : base()
    {
    }

    public override void Update()
    {
        if (_resource.IsReady == false) return;
        if (string.IsNullOrEmpty(_resource.Download.error) == false)
        {
            _error = _resource.Download.error;
            return;
        }
        if (_resource.Download.assetBundle == null) return;
        // This class's Update never starts an asset load, so the bundle is normally taken on the
        // first poll after the download.
        if (_request != null && _request.isDone == true)
        {
            _object = _request.asset;
            _request = null;
        }
        else
        {
            _object = _resource.Download.assetBundle;
        }
    }
}

public class ResourceRequestList
{
    public enum ClearType
    {
        IMMEDIATE = 0,
        ASYN = 1
    }

    public delegate void DeleComplete();
    public DeleComplete CompleteCallback;
    List<ResourceRequestInterface> _list = new List<ResourceRequestInterface>();

    public int Count
    {
        get
        {
            return _list.Count;
        }
    }

    /// <summary>
    /// Duplicates are ignored so OnComplete is never subscribed twice for one request.
    /// </summary>
    public void Attach(ResourceRequestInterface request)
    {
        if (_list.Contains(request))
        {
            return;
        }
        _list.Add(request);
        request.CompleteCallbackList += OnComplete;
    }

    public void Clear()
    {
        Clear(true);
    }
    /// <summary>
    /// Unsubscribes every request before emptying the list; passing false keeps CompleteCallback
    /// for reuse.
    /// </summary>
    public void Clear(bool clearCallback)
    {
        if (clearCallback) CompleteCallback = null;
        for (int i = 0; i < _list.Count; i++)
        {
            ResourceRequestInterface request = _list[i];
            request.CompleteCallbackList -= OnComplete;
        }
        _list.Clear();
    }


    /// <summary>
    /// Ends each request now or at the next UpdateAll but keeps them in the list; OnManifestLoad
    /// follows this with Clear.
    /// </summary>
    public void End(ClearType type)
    {
        for (int i = 0; i < _list.Count; i++)
        {
            ResourceRequestInterface request = _list[i];
            switch (type)
            {
                case ClearType.IMMEDIATE:
                    request.End();
                    break;
                case ClearType.ASYN:
                    request.AsynEnd();
                    break;
            }
        }
    }

    /// <summary>
    /// Each completing request calls this, so the callback fires once the last attached request is
    /// done; an empty list counts as complete.
    /// </summary>
    public void Invoke()
    {
        if (IsComplete() && CompleteCallback != null)
        {
            CompleteCallback();
        }
    }

    private void OnComplete(ResourceRequestInterface request)
    {
        Invoke();
    }

    private bool IsComplete()
    {
        for (int i = 0; i < _list.Count; i++)
        {
            ResourceRequestInterface loader = _list[i];
            if (loader.IsDone() == false) return false;
        }
        return true;
    }
}
