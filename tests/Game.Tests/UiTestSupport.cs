using UnityEngine;
using Xunit;

// Support for the UI tests: clicks and NGUI messages as UICamera sends them, and the app timers.
static class UiTestSupport
{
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
