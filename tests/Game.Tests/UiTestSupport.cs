using UnityEngine;
using Xunit;

// Support for the UI tests: clicks and NGUI messages as UICamera sends them, the app timers, and the main scene's UI
// objects for the tests that start the game's parts by hand (MatchTestSupport).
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
