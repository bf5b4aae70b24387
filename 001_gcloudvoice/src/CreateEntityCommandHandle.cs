using System;
using UnityEngine;

public class CreateEntityCommandHandle : CommandHandle
{
	public void Exec(string[] paramList)
    {
        // force is parsed before the ground pick. The other parameters are only parsed after a
        // ground hit.
        int force = Convert.ToInt32(paramList[0]);
        ApplyTarget target = new ApplyTarget();
		GroundPickAssisstant.GetApplyTarget(ref target);
		if (!target.IsMatchGround())
		{
			return;
		}

		int controllor = Convert.ToInt32(paramList[1]);
		int monster = Convert.ToInt32(paramList[2]);
		int num = Convert.ToInt32(paramList[3]);
		// A count of zero or less creates nothing, and every entity spawns at the same picked
		// point with y set to 0.
		for (int i = 0; i < num; ++i) {
			EntityManage.Instance.CreateEntity(monster, new ViInt3(target.Position.x,0,target.Position.z), 0, force, controllor, true);
			
		}
    } 
}
