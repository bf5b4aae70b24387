/*
 * Casts skill 3 from the local player's slot, choosing DoSpell arguments by area type after
 * GroundPickAssisstant fills the ApplyTarget.
 */
using System;
using UnityEngine;

///////////////////////////////////////////////////////////////////////
public class Alpha3KeyHandle : HandleInterface
{
    public void OnHandle()
    {
        short skillNo = 3;

        ApplyTarget applytarget = new ApplyTarget();
        GroundPickAssisstant.GetApplyTarget(ref applytarget);

        SkillSlot slot = PlayerController.Instance.Player.GetSlot(skillNo);
        int banga = (int)slot.GetArea().Type;
        ViInt3 self_pos = PlayerController.Instance.Player.Position;


        // Type 1 sends the target's x and z for a slot that is not self-targeted, and only the
        // skill number for a self slot.
        if (banga == 1)
        {
            if (!slot.IsSelf())
            {
                CellPlayerRakNetInvoker.DoSpell(skillNo, applytarget.Position.x, applytarget.Position.z);
            }
            else
            {
                CellPlayerRakNetInvoker.DoSpell(skillNo);
            }
        }
        else if (banga == 2 || banga == 3)//2是扇形  3是直线
        {
            // Types 2 and 3 send an integer angle of the normalized player-to-target vector.
            ViInt3 dir = applytarget.Position - self_pos;
            dir.Normalize();
            int jj = ViGeographicObject.AngleInt(dir);//这个是弧度
            CellPlayerRakNetInvoker.DoSpell(skillNo, jj);
        }
        else
        {
            //empty
            CellPlayerRakNetInvoker.DoSpell(skillNo);
        }
    }
}
