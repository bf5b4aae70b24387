/*
 * Moves the entity whose instance id is the first parameter to the picked ground point, at height
 * 0. Nothing happens when the pick misses the ground or no entity has that id.
 */
using System;
using UnityEngine;

public class SetPositionCommandHandle : CommandHandle
{
	public void Exec(string[] paramList)
    {
		int controllor = Convert.ToInt32(paramList[0]);		

		ApplyTarget target = new ApplyTarget();
		GroundPickAssisstant.GetApplyTarget(ref target);
		if (!target.IsMatchGround())
		{
			return;
		}

        EntityControllor entity = null;
        if(EntityManage.Instance.GetEntity(controllor, out entity))
        {
			ViInt3 targetPos = new ViInt3(target.Position.x,0,target.Position.z);
            entity.SetPosition(targetPos);
        }        
    } 
}
