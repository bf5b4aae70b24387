/*
 * Sets the camera controller's distance to the integer argument divided by 100, so 850 gives 8.5.
 */
using System;
using UnityEngine;
public class CameraCommandHandle : CommandHandle
{
    public CameraCommandHandle() { }
    public void Exec(string[] paramList)
    {
        int param = Convert.ToInt32(paramList[0]);

        CameraPosDirInterface dir = CameraController.Instance.CameraPosDir;
        dir.Distance = param/100f;
    }

}
