/*
 * Sets the property type from the first parameter to the value from the second on the controlled
 * player's logic entity, then logs the value read back.
 */
using System;
using UnityEngine;

public class SetPropertyCommandHandle : CommandHandle
{
	public void Exec(string[] paramList)
    {
        int type = Convert.ToInt32(paramList[0]);
        int value = Convert.ToInt32(paramList[1]);
		
		GameUnit gameUnit = PlayerController.Instance.EntityControllor.LogicEntity;
		gameUnit.SetProperty(type, value);
		ViDebuger.Notice("type: " + type + " value: " + gameUnit.GetProperty(type));
    } 
}
