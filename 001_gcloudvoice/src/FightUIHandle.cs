/*
 * Toggles the in-game view: the first call ends it and the next re-enters it. A flag kept on the
 * single registered instance decides which happens.
 */
using UnityEngine;

public class FightUIHandle : CommandHandle
{
    private bool isOpen = true;

    public void Exec(string[] parmList)
    {
        if(isOpen)
        {
            ViewControllerManager.ViewGameManager.End();
        }else
        {
            ViewControllerManager.ViewGameManager.EnterGame();
        }
        isOpen = !isOpen;
    }
}
