using UnityEngine;

/// <summary>
/// Profile overlay on the global game object: while enabled (the "profile" command toggles it) it
/// shows the frame rate, the two pings and the managed memory in use.
/// </summary>
public class ProfileAssisstant : MonoBehaviour
{
    void OnGUI()
    {
        GameApplication app = GameApplication.Instance;
        GUI.Label(new Rect(10, 10, 600, 20), string.Format("FPS:{0:F1} Ping:{1} CellPing:{2} Memory:{3}KB",
            app.FPS, app.Ping, app.CellPing, System.GC.GetTotalMemory(false) / 1024));
    }
}
