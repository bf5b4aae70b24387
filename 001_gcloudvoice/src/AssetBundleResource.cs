/*
 * Tracks one named asset bundle load together with the bundles it depends on, and decides when it
 * may be freed. ResourceManager creates each instance, attaches its Download and dependency list,
 * and raises or lowers the reference count as callers load and unload it. SetDependecies adds a
 * reference to every dependency and Clear removes them, so freeing one bundle can make its
 * dependencies freeable. Readiness and progress fold in the dependencies, and Clearable also waits
 * for any registered asynchronous operations.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class AssetBundleResource
{
    public String Name = String.Empty;
    public AssetBundleInterface Download;
    public String Error;
    public Boolean Nessessary;

    private List<AsyncOperation> _waitOperateList = new List<AsyncOperation>();
    private Boolean _isCommon = false;
    private Int32 _refCount = 0;
    private List<AssetBundleResource> _dependencies;

    /// <summary>
    /// A bundle whose name matches an AtlasName here is marked common. The list stays null until
    /// SetCommondResList runs, and bundles named before then are not marked.
    /// </summary>
    private static List<AtlasStruct> _commandResList = null;
    public static void SetCommondResList()
    {
        _commandResList = ViSealedDB<AtlasStruct>.Array;
    }

    /// <summary>
    /// Ready only when this bundle's load is detached from the loader queues and every dependency
    /// is ready in turn; a resource with no Download, such as one whose hash was missing, does not
    /// become ready.
    /// </summary>
    public Boolean IsReady
    {
        get
        {
            if (null == Download)
            {
                return false;
            }

            if (false == Download.isDone)
            {
                return false;
            }

            if (null != _dependencies)
            {
                for (Int32 index = 0; index < _dependencies.Count; index++)
                {
                    AssetBundleResource dependecy = _dependencies[index];

                    if (false == dependecy.IsReady)
                    {
                        return false;
                    }
                }
            }

            return true;
        }
    }

    /// <summary>
    /// Plain average of this load and each dependency's own averaged progress. Example: own 1.0
    /// with dependencies at 0.5 and 0 gives (1 + 0.5 + 0) / 3 = 0.5.
    /// </summary>
    public Single Progress
    {
        get
        {
            if (null == Download)
            {
                return 0f;
            }

            Single progress = Download.progress;
            Int32 Count = 1;
            if (null != _dependencies)
            {
                for (Int32 index = 0; index < _dependencies.Count; index++)
                {
                    AssetBundleResource dependecy = _dependencies[index];

                    progress += dependecy.Progress;
                    ++Count;
                }
            }

            return progress / Count;
        }
    }

    public Int32 RefCount
    {
        get
        {
            return _refCount;
        }
    }

    public List<AssetBundleResource> Dependencies
    {
        get
        {
            return _dependencies;
        }
    }

    public void SetName(string name)
    {
        Name = name;

        if (null == _commandResList)
        {
            return;
        }

        for (int i = 0; i < _commandResList.Count; i++)
        {
            if (_commandResList[i].AtlasName.CompareTo(name) == 0)
            {
                _isCommon = true;
                break;
            }
        }
    }

    /// <summary>
    /// Each call adds one reference to every listed dependency; Clear later removes exactly one per
    /// dependency, so the two calls must stay paired.
    /// </summary>
    public void SetDependecies(List<AssetBundleResource> dependencies)
    {
        _dependencies = dependencies;
        if (null != _dependencies)
        {
            for (Int32 index = 0; index < _dependencies.Count; index++)
            {
                AssetBundleResource dependecy = _dependencies[index];

                ++dependecy._refCount;
            }
        }
    }

    public void AddRefCount()
    {
        _refCount++;
    }

    public void DelRefCount()
    {
        _refCount--;
    }

    /// <summary>
    /// A resource with no download can be freed at once; otherwise its load must be detached, its
    /// count at zero or below, it must not be common, and every operation registered through
    /// WaitEnd must be finished.
    /// </summary>
    public Boolean Clearable()
    {
        if (null == Download)
        {
            return true;
        }

        if (false == Download.isDone)
        {
            return false;
        }

        if (_refCount > 0)
        {
            return false;
        }

        if (_isCommon)
        {
            return false;
        }

        for (Int32 index = 0; index < _waitOperateList.Count; index++)
        {
            AsyncOperation asyncOpetate = _waitOperateList[index];

            if (!asyncOpetate.isDone)
            {
                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// Unload(false) releases the bundle but leaves objects already loaded from it alive; dropping
    /// the dependency references here is what lets FreeUseless free those dependencies on a later
    /// pass.
    /// </summary>
    public void Clear()
    {
        if (null != Download)
        {
            if (null != Download.assetBundle)
            {
                Download.assetBundle.Unload(false);
            }

            Download.Clear();
            Download = null;
        }

        Error = null;
        if (null != _dependencies)
        {
            for (Int32 index = 0; index < _dependencies.Count; index++)
            {
                AssetBundleResource dependecy = _dependencies[index];

                --dependecy._refCount;
            }

            _dependencies.Clear();
            _dependencies = null;
        }
    }

    /// <summary>
    /// Registers an operation that reads from this bundle so Clearable keeps the bundle alive until
    /// that operation finishes.
    /// </summary>
    public void WaitEnd(AsyncOperation oprate)
    {
        _waitOperateList.Add(oprate);
    }

    /// <summary>
    /// Looks only at this resource and its own dependency list, appending each non-empty message;
    /// returns true if at least one was found.
    /// </summary>
    public Boolean GetError(List<String> errorList)
    {
        Int32 Count = 0;
        if (false == String.IsNullOrEmpty(Error))
        {
            errorList.Add(Error);
            Count++;
        }

        if (null != _dependencies)
        {
            for (Int32 index = 0; index < _dependencies.Count; index++)
            {
                AssetBundleResource dependecy = _dependencies[index];

                if (false == String.IsNullOrEmpty(dependecy.Error))
                {
                    errorList.Add(dependecy.Error);
                    Count++;
                }
            }
        }

        return (Count > 0);
    }
}
