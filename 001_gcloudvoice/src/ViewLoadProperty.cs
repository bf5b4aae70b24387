/*
 * Loads one window prefab asynchronously, instantiates it hidden under the NGUI root, registers it
 * with UIResourceController, and then notifies attached listeners. LoadState moves from NONE to
 * LOADING to LOADED, and Start acts only from NONE. A static list of every property that has
 * started loading drives the shared load tip, which opens when any load starts and closes once
 * none is LOADING.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ViewLoadProperty
{
    public LoadWindowState LoadState = LoadWindowState.NONE;
    public string ResourceName = String.Empty;
    public string LoadResPath = ResourcePath.UI_PATH;
    /// <summary>
    /// Passed inverted as the third argument of the resource request.
    /// </summary>
    public bool NessaryResource = true;

    ViEventList _eventLoaded = new ViEventList();
    ResourceRequest<GameObject> _ViewResource = new ResourceRequest<GameObject>();

    static List<ViewLoadProperty> _allLoadProperty = new List<ViewLoadProperty>();

    public void Start()
    {
        if (LoadState != LoadWindowState.NONE)
        {
            return;
        }

        _ViewResource.Start(LoadResPath, ResourceName, !NessaryResource, _OnResourceLoaded, UnityAssisstant.GROUP_PRO);

        LoadState = LoadWindowState.LOADING;
        AddLoadProperty(this);
    }

    private void _OnResourceLoaded(ResourceRequestInterface loader)
    {
        GameObject obj = UnityAssisstant.InstantiateAsChild(_ViewResource.TObject, GlobalGameObject.Instance.NGUIRoot.transform);
        // The instance is named after ResourceName and left inactive; ViewWindowProperty.SetWindow
        // activates it when binding.
        obj.name = ResourceName;
        obj.SetActive(false);
        _ViewResource.End();

        UIResourceController.Instance.AddWindow(obj);
        // LOADED is set before listeners run and before CheckLoadState, so this load no longer
        // keeps the tip open.
        LoadState = LoadWindowState.LOADED;

        _eventLoaded.Invoke();

        CheckLoadState();
    }

    public void Destroy()
    {
        // Ends only the resource request; LoadState is left to the caller.
        _ViewResource.End();
    }

    public virtual void Attach(ViAsynCallback cb, ViAsynCallback.Callback func)
    {
        _eventLoaded.Attach(cb, func);
    }

    public virtual void Attach(ViCallback cb, ViCallback.Callback func)
    {
        _eventLoaded.Attach(cb, func);
    }

    static void AddLoadProperty(ViewLoadProperty loadProperty)
    {
        // Each property appears in the list once, however many times it loads.
        if (!_allLoadProperty.Contains(loadProperty))
        {
            _allLoadProperty.Add(loadProperty);
        }

        ViewControllerManager.ViewGlobalManager.OpenLoadTip();
    }

    static void CheckLoadState()
    {
        // Example: two windows are loading. The first to finish finds the other still LOADING and
        // keeps the tip; the second one closes it.
        for (int i = 0; i < _allLoadProperty.Count; i++)
        {
            if (_allLoadProperty[i].LoadState == LoadWindowState.LOADING)
            {
                ViewControllerManager.ViewGlobalManager.OpenLoadTip();
                return;
            }
        }

        ViewControllerManager.ViewGlobalManager.CloseLoadTip();
    }
}
