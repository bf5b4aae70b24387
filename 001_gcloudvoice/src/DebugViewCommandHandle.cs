/*
 * Toggles the debug button of the log manager's debug controller, and does nothing when no
 * controller exists.
 */
using UnityEngine;
using ms.gameTools.AStar;

public class DebugViewCommandHandle : CommandHandle
{
    public DebugViewCommandHandle() { }
    public void Exec(string[] paramList)
    {
        var debugCon = LogManager.Instance.DebugController;
        if (debugCon != null)
            debugCon.ToggleDebugBtn();
    }
}
