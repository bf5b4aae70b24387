/*
 * Casts skill 1 for the local player. GroundPickAssisstant fills an ApplyTarget, the slot's area
 * type is read, and one DoSpell request is sent with arguments that depend on that type.
 */
using System;
using UnityEngine;

///////////////////////////////////////////////////////////////////////
public class Alpha1KeyHandle : HandleInterface
{
    public void OnHandle()
    {
        GameUnit gu = PlayerController.Instance.Player;

        // With no player unit, no spell request is sent.
        if (gu == null)
        {
            return;
        }

        short skillNo = 1;

        ApplyTarget applytarget = new ApplyTarget();
        GroundPickAssisstant.GetApplyTarget(ref applytarget);

        SkillSlot slot = gu.GetSlot(skillNo);
        int banga = (int)slot.GetArea().Type;
        ViInt3 self_pos = gu.Position;


        // Type 1 sends the target's x and z unless the slot is self-targeted; any type other than
        // 1, 2 or 3 sends only the skill number.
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
