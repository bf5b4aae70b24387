/*
 * Passes the integer first parameter to SetYaw on the player's entity controller.
 */
using System;
using UnityEngine;

public class SetYawCommandHandle : CommandHandle
{
	public void Exec(string[] paramList)
    {
        int yaw = Convert.ToInt32(paramList[0]);
		PlayerController.Instance.Player.EntityControllor.SetYaw(yaw);
    } 
}
