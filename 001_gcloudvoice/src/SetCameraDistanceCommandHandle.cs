/*
 * Sets the scene camera's field of view, in degrees, to the integer argument, for example 60.
 */
using System;
using UnityEngine;
public class SetCameraDistanceCommandHandle : CommandHandle
{
    public SetCameraDistanceCommandHandle() { }
    public void Exec(string[] paramList)
    {
        int param = Convert.ToInt32(paramList[0]);
        Camera camera = GlobalGameObject.Instance.SceneCamera;
        camera.fieldOfView = param;
    }
}
