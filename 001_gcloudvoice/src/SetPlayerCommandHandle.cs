using System;
using UnityEngine;

public class SetPlayerCommandHandle : CommandHandle
{
	public void Exec(string[] paramList)
    {
        // force other subsystem(like debug view) notice there is a new player was created in current space
        int instanceId = Convert.ToInt32(paramList[0]);
        EntityControllor entityControllor = null;
        // Nothing changes if the id is not found.
        if(EntityManage.Instance.GetEntity(instanceId, out entityControllor))
        {
            PlayerController.Instance.Init(entityControllor);

            CursorCamera cursorCamera = CameraController.Instance.GetController("CursorCamera") as CursorCamera;
            if(cursorCamera != null)
            {
                // Retargeting also snaps the camera smoothing onto the new player's visual
                // position.
                cursorCamera.SetTarget(entityControllor.VisualPosProvider);
            }
        }
    } 
}
