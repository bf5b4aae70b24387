/*
 * Adds gold to the local player; the argument is multiplied by 100, so 5 adds 500.
 */
using System;
using SGTY.Protocal;
public class AddGold : CommandHandle
{
    public AddGold() { }
    public void Exec(string[] paramList)
    {
        int p = Convert.ToInt32(paramList[0]);
        PlayerController.Instance.Player.ModifyProperty(EntityPropertyDef.Gold, p*100);
    }
}
