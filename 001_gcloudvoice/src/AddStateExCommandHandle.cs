/*
 * Adds the integer given as the first parameter through AddStateEx on the controlled player's
 * logic entity.
 */
using System;
using UnityEngine;

public class AddStateExCommandHandle : CommandHandle
{
	public void Exec(string[] paramList)
    {
        int state = Convert.ToInt32(paramList[0]);
        PlayerController.Instance.EntityControllor.LogicEntity.AddStateEx(state);
    } 
}
