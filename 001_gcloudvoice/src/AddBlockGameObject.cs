/*
 * Turns a command into a rotated rectangle and adds it to the current visual space's navigator as
 * a block, then builds a mesh for it.
 */
using System;
using SGTY.Protocal;
using UnityEngine;
public class AddBlockGameObject : CommandHandle
{
    public AddBlockGameObject() { }
    public void Exec(string[] paramList)
    {
        // Arguments are read from index 1 to 5; index 0 is skipped.
        int cx = Convert.ToInt32(paramList[1]);
        int cy = Convert.ToInt32(paramList[2]);
        int width = Convert.ToInt32(paramList[3]);
        int height = Convert.ToInt32(paramList[4]);
        int angle = Convert.ToInt32(paramList[5]);
        ViRectArea rect = new ViRectArea(cx, cy, width, height, 0);
        rect.SetAngle(angle);

        VisualSpaceControllor spaceControllor = SpaceControllor.CurrentSpace as VisualSpaceControllor;
        spaceControllor.Navigator.AddBlock(rect);
        spaceControllor.Navigator.CreatRectMesh(rect);
    }
}
