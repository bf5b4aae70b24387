/*
 * Rebuilds the same rotated rectangle as the add-block command and removes it from the current
 * visual space's navigator; no mesh is touched.
 */
using System;
using SGTY.Protocal;
using UnityEngine;

public class DelBlockGameObject : CommandHandle
{
    public DelBlockGameObject() { }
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
        spaceControllor.Navigator.DelBlock(rect);
    }

}
