/*
 * Removes the integer state given as the first parameter from the controlled player's logic
 * entity.
 */
using System;
using UnityEngine;

public class DelStateCommandHandle : CommandHandle
{
	public void Exec(string[] paramList)
    {
        int state = Convert.ToInt32(paramList[0]);
        PlayerController.Instance.EntityControllor.LogicEntity.DelState(state);
    } 
}
