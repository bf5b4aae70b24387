/*
 * Gives an entity's AI a view of its skill slots. Init wraps slots 0 to 9 of the entity in
 * SlotAgents, and the queries find castable slots by spell mask, check range and cooldown, and
 * report casting state. HasCanCastSpellForSpellMask or HasCanPromptSpellForSpellMask stores the
 * slot it finds, and CastWillSpell then casts that slot, so one of them must have returned true
 * first. Casting to self reuses one ApplyTarget set up in Init.
 */
using UnityEngine;
using System.Collections.Generic;

public class SpellAgent : ViDeletableInterface
{
    GameUnit _entity = null;
    ApplyTarget _ApplySelf = new ApplyTarget();

    List<SlotAgent> _slotList = new List<SlotAgent>();

    public SpellAgent()
    {
    }

    #region
    public SkillSpell Spelling
    {
        get { return _entity.SkillSpell; }
    }

    public SlotAgent CastingSlot
    {
        // Indexes the wrapped slots by the slot currently being cast, so the skill spell must have
        // a slot.
        get { return _slotList[Spelling.Slot.Index]; }
    }
    #endregion

    public void Init(GameUnit entity)
    {
        _entity = entity;
        _ApplySelf.Init(entity);

        // Always wraps ten slots, so indexes 0 to 9 are valid for the index-based members.
        for (int i = 0; i < 10; ++i)
        {
            SkillSlot slot = _entity.GetSlot(i);
            SlotAgent slotAgent = new SlotAgent();
            slotAgent.Init(slot);
            _slotList.Add(slotAgent);
        }
    }

    public SlotAgent GetSlotAgent(int index)
    {
        return _slotList[index];
    }

    public void CastSpell(int slotid, GameUnit target)
    {
        SlotAgent slotAgent = _slotList[slotid];
        slotAgent.Cast(_entity, target);
    }

    public void CastSpellToSelf(int slotid)
    {
        _entity.Spell(slotid, _ApplySelf);
    }

    public void UseGoHomeSpell()
    {
        // Casts slot 5 on the entity itself.
        CastSpellToSelf(5);
    }

    public bool IsSpellCasting()
    {
        return _entity.SkillSpell.IsCasting();
    }

    /// <summary>
    /// Unlike IsSpellCasting, a physics spell in progress also counts.
    /// </summary>
    public bool IsCasting()
    {
        return _entity.SkillSpell.IsCasting()
            || _entity.PhysicsSpell.IsCasting();
    }

    /// <summary>
    /// With no skill slot being cast the entity may move; otherwise the casting slot must carry
    /// CANMOVE.
    /// </summary>
    public bool CanMove()
    {
        if (Spelling.Slot == null)
        {
            return true;
        }

        return CastingSlot.IsType(SpellMask.CANMOVE);
    }

    public bool CastingSpellType(SpellMask type)
    {
        if (Spelling.Slot == null)
        {
            return false;
        }

        return CastingSlot.IsType(type);
    }

    SlotAgent _willCast = null;

    public bool HasCanCastSpellForSpellMask(SpellMask mask)
    {
        _willCast = GetCanCastSpellForSpellMask(mask);
        return _willCast != null;
    }

    /// <summary>
    /// Returns the lowest-index slot that has the mask and passes CanCast, or null.
    /// </summary>
    public SlotAgent GetCanCastSpellForSpellMask(SpellMask mask)
    {
        for (int i = 0; i < _slotList.Count; ++i)
        {
            SlotAgent slot = _slotList[i];
            
            if (!slot.IsType(mask))
            {
                continue;
            }

            if (!slot.CanCast(_entity))
            {
                continue;
            }

            return slot;
        }

        return null;
    }

    public bool HasCanPromptSpellForSpellMask(SpellMask mask)
    {
        _willCast = GetCanCastPromptSpellForSpellMask(mask);
        return _willCast != null;
    }

    /// <summary>
    /// Same search as above, but the slot must also have a nonzero cast time.
    /// </summary>
    public SlotAgent GetCanCastPromptSpellForSpellMask(SpellMask mask)
    {
        for (int i = 0; i < _slotList.Count; ++i)
        {
            SlotAgent slot = _slotList[i];

            if (!slot.IsType(mask))
            {
                continue;
            }

            if (!slot.CanCast(_entity))
            {
                continue;
            }

            if (!slot.IsPrompt())
            {
                continue;
            }

            return slot;
        }

        return null;
    }

    /// <summary>
    /// Uses the slot stored by the last Has call; the stored slot is not cleared after casting.
    /// </summary>
    public void CastWillSpell(GameUnit target)
    {
        _willCast.Cast(_entity, target);
    }

    public bool IsInSpellRange(int slotid, GameUnit target)
    {
        SlotAgent slotAgent = _slotList[slotid];
        return slotAgent.IsInSpellRange(_entity, target);
    }

    public bool CanCastSpell(int slotId)
    {
        SlotAgent slotAgent = _slotList[slotId];
        return slotAgent.CanCast(_entity);
    }

    public bool IsSpell()
    {
        return _entity.IsSpell();
    }

    public bool IsSpellState()
    {
        return _entity.IsSpellState();
    }

    /// <summary>
    /// Looks only at slots 1 to 3, read directly from the entity; true only when all three are
    /// cooling.
    /// </summary>
    public bool IsAllSpellCooldonw()
    {
        for (int i = 1; i < 4; ++i)
        {
            SkillSlot skillSlot = _entity.GetSlot(i);
            if (!skillSlot.IsCooling())
                return false;
        }
        return true;
    }

    public bool IsType(int slotid, SpellMask mask)
    {
        SlotAgent slotAgent = _slotList[slotid];
        return slotAgent.IsType(mask);
    }

    /// <summary>
    /// Destroys each slot agent and empties the list after clearing the self target.
    /// </summary>
    public void Destroy()
    {
        _entity = null;

        _ApplySelf.Clear();

        for (int i = 0; i < _slotList.Count; ++i)
        {
            SlotAgent slot = _slotList[i];
            slot.Destroy();
        }
        
        _slotList.Clear();
    }
}
