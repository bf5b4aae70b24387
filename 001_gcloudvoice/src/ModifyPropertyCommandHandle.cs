/*
 * Applies ModifyProperty with the type and value from the first two parameters to the controlled
 * player's logic entity, then logs the property's resulting value.
 */
using System;
using UnityEngine;

public class ModifyPropertyCommandHandle : CommandHandle
{
	public void Exec(string[] paramList)
    {
        int type = Convert.ToInt32(paramList[0]);
        int value = Convert.ToInt32(paramList[1]);

		GameUnit gameUnit = PlayerController.Instance.EntityControllor.LogicEntity;
		gameUnit.ModifyProperty(type, value);
		ViDebuger.Notice("type: " + type + " value: " + gameUnit.GetProperty(type));
    } 
}
