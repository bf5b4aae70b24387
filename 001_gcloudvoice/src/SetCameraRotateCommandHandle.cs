/*
 * Rotates the scene camera's parent about x by the argument in degrees and resets its y and z
 * rotation to 0.
 */
using System;
using UnityEngine;
public class SetCameraRotateCommandHandle : CommandHandle
{
    public SetCameraRotateCommandHandle() { }
    public void Exec(string[] paramList)
    {
        int param = Convert.ToInt32(paramList[0]);
        Camera camera = GlobalGameObject.Instance.SceneCamera;
        camera.transform.parent.rotation = Quaternion.Euler(new Vector3(param, 0, 0));
    }
}
