/*
 * Reads the property whose integer type is the first parameter from the controlled player's logic
 * entity, then logs the type and the value.
 */
using System;
using UnityEngine;

public class GetPropertyCommandHandle : CommandHandle
{
	public void Exec(string[] paramList)
    {
        int type = Convert.ToInt32(paramList[0]);
		
		GameUnit gameUnit = PlayerController.Instance.EntityControllor.LogicEntity;
		int value = gameUnit.GetProperty(type);
		ViDebuger.Notice("type: " + type + " value: " + value);
    } 
}
