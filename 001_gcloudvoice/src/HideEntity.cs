/*
 * Shows or hides the local player's avatar root: an argument of 0 shows it, and any other integer
 * hides it.
 */
using System;
using SGTY.Protocal;
public class HideEntity : CommandHandle
{
    public HideEntity() { }
    public void Exec(string[] paramList)
    {
        int on = Convert.ToInt32(paramList[0]);
        VisualSpaceEntity visualEntity = (VisualSpaceEntity)PlayerController.Instance.EntityControllor.VisualEntity;
        visualEntity.Avatar.Root.SetActive(on == 0);
    }
}
