/*
 * Starts the player's AI when the argument is 1 and stops it otherwise, first creating an
 * auto-path AI if none exists.
 */
using System;
using UnityEngine;
public class UseAI : CommandHandle
{
    public UseAI() { }
    public void Exec(string[] paramList)
    {
        GameUnit unit = PlayerController.Instance.Player;
        AIControl ai = AISystem.Instance.GetAI(unit);
        int on = Convert.ToInt32(paramList[0]);
        if (ai == null)
            ai = AISystem.Instance.CreateAIAutoPath(unit);
        if (on == 1)
            ai.Start();
        else
            ai.Stop();
    }

}
