/*
 * Passes the integer first parameter to SetRotate on the player's entity controller.
 */
using System;
using UnityEngine;

public class SetRotateCommandHandle : CommandHandle
{
	public void Exec(string[] paramList)
    {
        int rotate = Convert.ToInt32(paramList[0]);
		PlayerController.Instance.Player.EntityControllor.SetRotate(rotate);
    } 
}
