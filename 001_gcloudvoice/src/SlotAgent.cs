/*
 * Wraps one SkillSlot so callers can ask whether it has a spell type, can be cast, needs a cast
 * time, or reaches a target, and can cast it. Init must run before any other member.
 */
using UnityEngine;

public class SlotAgent : ViDeletableInterface
{
    SkillSlot _slot = null;

    public SlotAgent()
    {

    }

    public int id
    {
        get { return _slot.Index; }
    }

    public void Init(SkillSlot slot)
    {
        _slot = slot;
    }

    /// <summary>
    /// False when the slot has no spell info; otherwise true if any bit of mask is set in the
    /// spell's mask.
    /// </summary>
    public bool IsType(SpellMask mask)
    {
        if (_slot.Info == null)
        {
            return false;
        }

        return ViMask32.HasAny(_slot.Info.Proc.SpellMask.Value, (int)mask);
    }

    /// <summary>
    /// Checks run in a fixed order and the first failure returns false: dead caster,
    /// DIS_MAGIC_ATTACK1 state, cooling, level, power, then energy.
    /// </summary>
    public bool CanCast(GameUnit entity)
    {
        if (entity.IsDead())
        {
            return false;
        }

        if (entity.HasState(ActionState.DIS_MAGIC_ATTACK1))
        {
            return false;
        }

        //技能冷却时间计时中
        if (_slot.IsCooling())
        {
            return false;
        }

        //技能等级不足
        if (_slot.Level <= 0)
        {
            return false;
        }

        if (!SkillSpell.CheckPower(entity, _slot))
        {
            return false;
        }

        if (!SkillSpell.CheckEnergy(entity, _slot))
        {
            return false;
        }

        return true;
    }

    public bool IsCooling()
    {
        return _slot.IsCooling();
    }

    /// <summary>
    /// True when the three cast phases add up to anything but zero.
    /// </summary>
    public bool IsPrompt()
    {
        return (_slot.Info.Proc.CastTime1
            + _slot.Info.Proc.CastTime2
            + _slot.Info.Proc.CastEndTime) != 0;
    }

    /// <summary>
    /// Self slots ignore the given target; ground slots aim at the target's position, and all
    /// others aim at the unit itself.
    /// </summary>
    public void Cast(GameUnit self, GameUnit target)
    {
        ApplyTarget ahTarget = new ApplyTarget();
        if (_slot.IsSelf())
        {
            target = self;
        }

        if (_slot.IsGround())
        {
            ahTarget.Init(target.Position);
        }
        else
        {
            ahTarget.Init(target);
        }

        self.Spell(id, ahTarget);
    }

    public bool IsInSpellRange(GameUnit self, GameUnit target)
    {
        int distance = self.GetDistance(target); 
        // The area range is trimmed by 500, so 3000 gives 2500. A result of exactly 0 falls back
        // to the slot's Range, and a final 0 counts as unlimited.
        int codeRange = _slot.GetArea().MaxRange - 500;
        if (codeRange == 0)
        {
            codeRange = _slot.Range();
        }

        if (codeRange == 0)
        {
            return true;
        }

        if (distance > codeRange)
        {
            return false;
        }

        return true;
    }

    public void Destroy()
    {
        _slot = null;
    }
}
