using System;
using UnityEngine;

public class CreateAIEntityCommandHandle : CommandHandle
{
	public void Exec(string[] paramList)
    {
        // Takes three integers: force, monster id and count.
        int force = Convert.ToInt32(paramList[0]);
		int monster = Convert.ToInt32(paramList[1]);
		int num = Convert.ToInt32(paramList[2]);
        AISystem.Instance.CreateEntity(force, monster, num);
    } 
}
