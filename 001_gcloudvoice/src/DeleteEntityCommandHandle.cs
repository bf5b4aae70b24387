/*
 * Deletes the entity whose instance id is given as the first parameter.
 */
using System;
using UnityEngine;

public class DeleteEntityCommandHandle : CommandHandle
{
	public void Exec(string[] paramList)
    {
        int instanceId = Convert.ToInt32(paramList[0]);
        EntityManage.Instance.DelEntity(instanceId);
    } 
}
