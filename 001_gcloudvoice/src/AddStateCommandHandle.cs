/*
 * Adds the integer state given as the first parameter to the controlled player's logic entity.
 */
using System;
using UnityEngine;

public class AddStateCommandHandle : CommandHandle
{
	public void Exec(string[] paramList)
    {
        int state = Convert.ToInt32(paramList[0]);
        PlayerController.Instance.EntityControllor.LogicEntity.AddState(state);
    } 
}
