/*
 * Makes the game unit whose instance id is the first parameter commit suicide. Ids with no
 * matching unit are ignored.
 */
using System;
using UnityEngine;

public class SuicideCommandHandle : CommandHandle
{
	public void Exec(string[] paramList)
    {
        int instanceId = Convert.ToInt32(paramList[0]);
		GameUnit gameUnit = EntityManage.Instance.GetEntity(instanceId);
		if (gameUnit != null) {
			gameUnit.Suicide();
		}
    } 
}
