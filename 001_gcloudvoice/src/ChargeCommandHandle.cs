/*
 * Charges the controlled player's logic entity toward the point (x, 0, z) taken from the first two
 * parameters, keeping its current yaw.
 */
using System;
using UnityEngine;

public class ChargeCommandHandle : CommandHandle
{
	public void Exec(string[] paramList)
    {
		int x = Convert.ToInt32(paramList[0]);
		int z = Convert.ToInt16(paramList[1]);
		
		GameUnit gameUnit = PlayerController.Instance.EntityControllor.LogicEntity;		
		gameUnit.Charge(new ViInt3(x, 0, z), gameUnit.Yaw, 10 * 200);
    } 
}
