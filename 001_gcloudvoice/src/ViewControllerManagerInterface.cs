/*
 * Holds the view controllers a subclass creates once, when Start calls CreateAllViewControllers.
 * Every started controller is stored by type name, and optionally also by an integer index. Open,
 * Close and Toggle look controllers up by index, while End and AllClose reach every controller
 * stored by type name.
 */
using UnityEngine;
using System.Collections.Generic;

public abstract class ViewControllerManagerInterface
{
    public void Start()
    {
        this.CreateAllViewControllers();
    }

    public virtual void End()
    {
        foreach (KeyValuePair<string, ViewController> kv in _allController)
        {
            kv.Value.Destroy();
        }
    }

    public virtual void AllClose()
    {
        foreach (KeyValuePair<string, ViewController> kv in _allController)
        {
            kv.Value.Close();
        }
    }

    public virtual ViewController Open(int idx)
    {
        ViewController controller = null;
        if (_signControllers.TryGetValue(idx, out controller))
        {
            controller.Open();
        }
        return controller;
    }

    public virtual void Close(int idx)
    {
        ViewController controller = null;

        if (_signControllers.TryGetValue(idx, out controller))
        {
            controller.Close();
        }
    }

    public void Toggle(int idx)
    {
        ViewController controller = null;

        if (_signControllers.TryGetValue(idx, out controller))
        {
            if (controller.IsShow())
            {
                controller.Close();
            }
            else
            {
                controller.Open();
            }
        }
    }

    /// <summary>
    /// A controller whose Start returns false is returned but never registered, so Open and
    /// GetViewController will not find it; a negative idx registers it by type name only.
    /// </summary>
    protected T CreateViewController<T>(int idx = -1) where T : ViewController, new()
    {
        T controller = new T();
        string typeName = typeof(T).Name;
        if (controller == null)
        {
            return controller;
        }

        // 执行启动
        if (!controller.Start())
        {
            return controller;
        }

        // Registering a second controller of the same type replaces the first one in this table.
        _allController[typeName] = controller;

        if (idx >= 0)
        {
            _signControllers[idx] = controller;
        }

        return controller;
    }

    public T GetViewController<T>() where T : ViewController
    {
        string typeName = typeof(T).Name;

        ViewController controller = null;
        if (_allController.TryGetValue(typeName, out controller))
        {
            return controller as T;
        }

        return null;
    }

    protected abstract void CreateAllViewControllers();

    /// <summary>
    /// Maps an index to a controller; entries are added only when CreateViewController is given an
    /// idx of 0 or more.
    /// </summary>
    private Dictionary<int, ViewController> _signControllers = new Dictionary<int, ViewController>();
    private Dictionary<string, ViewController> _allController = new Dictionary<string, ViewController>();
}
