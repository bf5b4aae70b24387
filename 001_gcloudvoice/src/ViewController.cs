/*
 * Base controller for one UI window. It owns a ViewLoadProperty that loads the window prefab and a
 * ViewWindowProperty that binds and shows it, and subclasses set the resource name in Start and
 * override the hooks. Open goes through _TryOpen, which reopens an existing window object, binds
 * one already cached by UIResourceController, or waits on the load callback. Each path ends in
 * TrueOpen, which shows the window, runs the one-shot open callback and routes the window's close
 * request back to Close. TrueClose undoes these steps in reverse order.
 */
using UnityEngine;

public class ViewController
{
    /// <summary>
    /// One-shot callbacks: each runs on the next open or close and is then cleared.
    /// </summary>
    public UIDelegate.Dele OnWhenOpenCallback = null;
    public UIDelegate.Dele OnWhenCloseCallback = null;
    protected ViewLoadProperty LoadProperty = new ViewLoadProperty();
    ViewWindowProperty WindowProperty = new ViewWindowProperty();
    private VisualAsynCallback _LoadResourceCb = new VisualAsynCallback();

    public virtual GameObject WindowObj
    {
        get { return WindowProperty.WindowObj; }
    }

    public virtual bool Start()
    {
        return true;
    }

    public virtual T GetScript<T>() where T : UIBaseWindow
    {
        return WindowProperty.GetWindowScript<T>();
    }

    public virtual bool IsShow()
    {
        if (WindowProperty.Script == null)
        {
            return false;
        }

        return WindowProperty.Script.IsShow();
    }

    public void SetAsTopView()
    {
        if (WindowProperty.Script != null)
        {
            WindowProperty.Script.SetAsTopWindow();
        }
    }

    protected virtual bool EnableOpen()
    {
        return true;
    }

    public virtual bool Open()
    {
        if (EnableOpen())
        {
            _TryOpen(true);
            // Returns true once opening has started, even if the window will only show after its
            // load finishes.
            return true;
        }

        return false;
    }

    public virtual bool Close()
    {
        // When the window is not shown yet, the load callback attached in _TryOpen is ended so a
        // pending load no longer opens it. The result is true either way.
        if (IsShow())
        {
            TrueClose();
            return true;
        }
        else
        {
            if (LoadProperty.LoadState == LoadWindowState.LOADING)
            {
                //当前正在加载资源，取消加载打开
                _LoadResourceCb.End();
            }
            else if (LoadProperty.LoadState == LoadWindowState.LOADED)
            {
                _LoadResourceCb.End();
            }
        }

        return true;
    }

    public virtual void PreLoadWindow()
    {
        // Starts the load without attaching the open callback, so the window is loaded and cached
        // but not shown.
        if (WindowObj == null)
        {
            GameObject window = UIResourceController.Instance.GetWindow(LoadProperty.ResourceName);
            if (window == null && LoadProperty.LoadState == LoadWindowState.NONE)
            {
                //首次加载该资源
                LoadProperty.Start();
            }
        }
    }

    public virtual void Destroy()
    {
        // With a bound script, the window object is destroyed and LoadState goes back to NONE, so
        // the next Open loads it again. Otherwise only the resource request is ended and LoadState
        // is kept.
        if (WindowProperty.Script != null)
        {
            if (IsShow())
            {
                TrueClose();
            }

            LoadProperty.Destroy();
            WindowProperty.Destroy();

            LoadProperty.LoadState = LoadWindowState.NONE;
        }
        else
        {
            LoadProperty.Destroy();
        }
    }

    public virtual void Toggle()
    {
        if (IsShow())
        {
            Close();
        }
        else
        {
            Open();
        }
    }

    protected virtual void RegisterEventCallback()
    {
        // Sends the window's own close request through Close, so TrueClose and its callbacks run.
        WindowProperty.Script.OnCloseWindowCallback = new UIDelegate.BoolDele(Close);
    }

    protected virtual void UnregisterAllCallback()
    {
        WindowProperty.Script.OnCloseWindowCallback = null;
    }

    protected virtual void OnWindowLoad()
    {
    }

    protected virtual void PrepareWhenOpen()
    {
        if (OnWhenOpenCallback != null)
        {
            OnWhenOpenCallback();
            OnWhenOpenCallback = null;
        }
    }

    protected virtual void PrepareForClose()
    {
        if (OnWhenCloseCallback != null)
        {
            OnWhenCloseCallback();
            OnWhenCloseCallback = null;
        }
    }

    protected virtual bool TrueOpen()
    {
        // Order: show the window, then PrepareWhenOpen (where subclasses fill it), then register
        // callbacks; TrueClose unregisters first.
        WindowProperty.Open();
        PrepareWhenOpen();
        RegisterEventCallback();

        return true;
    }

    protected virtual void TrueClose()
    {
        UnregisterAllCallback();
        PrepareForClose();
        WindowProperty.Close();
    }

    protected virtual void OnWindowLoadNotify(object obj)
    {
        // Binds the object and script before OnWindowLoad, so overrides can already use GetScript.
        WindowProperty.SetWindow(obj);
        OnWindowLoad();
    }

    protected virtual void OnOpenWindowNotify(object obj)
    {
        TrueOpen();
    }


    /// <summary>
    /// Three paths: cached window object reopens at once, window cached by the resource controller
    /// is bound now, otherwise the load starts or a running one is joined, and opening happens in
    /// the load callback.
    /// </summary>
    protected virtual bool _TryOpen(bool AsynOpen)
    {
        if (IsShow() == true)
        {
            return true;
        }

        if (WindowObj == null)
        {
            //查找缓存的资源
            GameObject window = UIResourceController.Instance.GetWindow(LoadProperty.ResourceName);
            if (window == null)
            {
                //首次加载该资源
                if (LoadProperty.LoadState == LoadWindowState.NONE)
                {
                    // The first request attaches the open callback and starts loading. An Open
                    // during LOADING attaches the same handle again.
                    LoadProperty.Attach(_LoadResourceCb, _OnLoadEventCallback);
                    LoadProperty.Start();
                }
                else if (LoadProperty.LoadState == LoadWindowState.LOADING)
                {
                    LoadProperty.Attach(_LoadResourceCb, _OnLoadEventCallback);
                }
            }
            else
            {
                _OnWindowLoad(window);
            }
        }
        else
        {
            // A kept window object is reactivated and opened directly, with no load.
            if (!WindowObj.activeInHierarchy)
            {
                WindowObj.SetActive(true);
            }

            OnOpenWindowNotify(null);
        }


        return true;
    }

    void _OnLoadEventCallback(uint eveID)
    {
        // Fetches the loaded object from UIResourceController by ResourceName, where
        // ViewLoadProperty stored it.
        GameObject window = UIResourceController.Instance.GetWindow(LoadProperty.ResourceName);
        _OnWindowLoad(window);
    }

    void _OnWindowLoad(object obj)
    {
        // Binding must come before opening, since TrueOpen shows the window through the bound
        // script.
        OnWindowLoadNotify(obj);
        OnOpenWindowNotify(obj);
    }
}
