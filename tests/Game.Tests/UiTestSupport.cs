using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine;
using Xunit;

// Support for the UI tests: clicks and NGUI messages as UICamera sends them, and the app timers. For the tests of
// windows whose prefabs are not shipped yet (lobby, match, battle, tutorial): the start scene's UI objects, and window
// objects built in code in their place.
static class UiTestSupport
{
    /// <summary>
    /// The main scene's GlobalGameObject: the UI camera, the main background and the NGUI root.
    /// </summary>
    public static void Scene()
    {
        var go = new GameObject("GlobalGameObject");
        go.SetActive(false);
        var global = go.AddComponent<GlobalGameObject>();
        global.UICamera = Child(go, "UICamera").AddComponent<Camera>();
        global.MainBG = Child(go, "MainBG").AddComponent<UITexture>();
        global.NGUIRoot = Child(go, "UIRoot");
        go.SetActive(true);
    }

    public static GameObject Child(GameObject parent, string name)
    {
        var go = new GameObject(name);
        go.transform.parent = parent.transform;
        return go;
    }

    /// <summary>
    /// A window as ViewLoadProperty leaves a loaded prefab: under the NGUI root, named as the prefab, inactive and
    /// cached by UIResourceController. It holds the window script and the objects its public fields name (see Add).
    /// </summary>
    public static T Window<T>() where T : UIBaseWindow
    {
        GameObject go = Child(GlobalGameObject.Instance.NGUIRoot, typeof(T).Name);
        go.SetActive(false);
        T window = Add<T>(go);
        UIResourceController.Instance.AddWindow(go);
        return window;
    }

    /// <summary>
    /// Adds T to go with the public fields of the game's classes set as a prefab's data sets them: an object named
    /// after the field for each GameObject, Transform and component field (the game's own components filled the
    /// same way), empty strings, arrays and lists, and a plain instance of each serializable class.
    /// </summary>
    public static T Add<T>(GameObject go) where T : Component
    {
        return (T)Fill(go.AddComponent(typeof(T)), go, 2);
    }

    static Component Fill(Component script, GameObject go, int depth)
    {
        foreach (FieldInfo f in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            Type t = f.FieldType;
            if (f.GetValue(script) != null || f.DeclaringType.Assembly != typeof(UIBaseWindow).Assembly || typeof(Delegate).IsAssignableFrom(t) || t.IsAbstract)
            {
                continue;
            }
            object value = null;
            if (t == typeof(GameObject) || t == typeof(Transform))
            {
                GameObject child = Child(go, f.Name);
                value = t == typeof(GameObject) ? (object)child : child.transform;
            }
            else if (typeof(Component).IsAssignableFrom(t))
            {
                GameObject child = Child(go, f.Name);
                Component c = child.AddComponent(t);
                value = t.Assembly == typeof(UIBaseWindow).Assembly && depth > 0 ? Fill(c, child, depth - 1) : c;
            }
            else if (t == typeof(string)) value = "";
            else if (t.IsArray) value = Array.CreateInstance(t.GetElementType(), 0);
            else if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) value = Activator.CreateInstance(t);
            else if (t.IsClass && t.IsSerializable) value = RuntimeHelpers.GetUninitializedObject(t);
            f.SetValue(script, value);
        }
        return script;
    }

    /// <summary>A click on go as NGUI's UICamera sends it; an exception in a handler fails the test.</summary>
    public static void Click(GameObject go)
    {
        Send(go, "OnClick", null);
    }

    public static void Send(GameObject go, string message, object value)
    {
        string error = null;
        Application.LogCallback onLog = (text, stack, type) => { if (type == LogType.Exception) error = text + "\n" + stack; };
        Application.logMessageReceived += onLog;
        try
        {
            go.SendMessage(message, value, SendMessageOptions.DontRequireReceiver);
        }
        finally
        {
            Application.logMessageReceived -= onLog;
        }
        Assert.Null(error);
    }

    /// <summary>Runs the app timers (AppLodTickNode) for ms, as GameApplication.LateUpdate does.</summary>
    public static void Tick(int ms)
    {
        LodTickNodeManager<AppLodTickNode>.Instance.Update(ms);
    }
}
