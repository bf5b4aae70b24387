/*
 * Exits the game through the view controller manager, ignoring its parameters.
 */
using UnityEngine;

public class ExitGameHandle : CommandHandle
{
    public void Exec(string[] parmList)
    {
        ViewControllerManager.ExitGame();
    }
}
