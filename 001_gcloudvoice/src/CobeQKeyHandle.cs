/*
 * Sends DoAttack(30) on a key press unless the player is dead, already in an attack state, or its
 * physics spell is still cooling.
 */
using UnityEngine;

///////////////////////////////////////////////////////////////////////
public class CobeQKeyHandle : HandleInterface
{
    public void OnHandle()
    {
        GameUnit selfGU = PlayerController.Instance.Player;
        if (selfGU.IsDead())
        {
            return;
        }
        if (selfGU.IsAttackState())
        {
            return;
        }
        if (selfGU.PhysicsSpell.IsCooling())
        {
            return;
        }

        CellPlayerRakNetInvoker.DoAttack(30);
    }
}
