/*
 * Toggles invincibility on the player entity's logic unit: it adds invincibility when the unit
 * isn't invincible and removes it otherwise.
 */
using UnityEngine;

public class PlayerInvincibleHandle : CommandHandle
{
    public void Exec(string[] paramList)
    {
        GameUnit unit = EntityManage.Instance.Player.LogicEntity;
        if(!unit.IsInvincibility())
        {
            unit.AddInvinDisAttack();
        }else
        {
            unit.DelInvinDisAttack();
        }
    } 
}
