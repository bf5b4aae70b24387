/*
 * Removes the integer given as the first parameter through DelStateEx on the controlled player's
 * logic entity.
 */
using System;
using UnityEngine;

public class DelStateExCommandHandle : CommandHandle
{
	public void Exec(string[] paramList)
    {
        int state = Convert.ToInt32(paramList[0]);
        PlayerController.Instance.EntityControllor.LogicEntity.DelStateEx(state);
    } 
}
