/*
 * Parameter objects passed with game events. Each is a plain holder whose public fields are filled
 * from its constructor in argument order. They cover damage taken, death, spell casts and slot
 * changes, attacks, kill statistics, cooling and countdown timers, and spell marks. No value is
 * checked on the way in.
 */
using System;

public class DmgedEventParam : EventParam
{
    public int DmgedID;
    public int EntityID;
    public int SpellID;
    public int Value;
    public AttackType AtkType;

    public DmgedEventParam(int dmgedID, int entityID, int spellID, int value, AttackType atkType)
    {
        DmgedID = dmgedID;
        EntityID = entityID;
        SpellID = spellID;
        Value = value;
        AtkType = atkType;
    }
}

public class DeathEventParam : EventParam
{
    /// <summary>
    /// Unlike DmgedEventParam, this holds the unit object itself rather than only ids.
    /// </summary>
    public GameUnit Self;
    public int EntityID;
    public int SpellID;
    public AttackType AtkType;

    public DeathEventParam(GameUnit self, int entityID, int spellID, AttackType atkType)
    {
        Self = self;
        EntityID = entityID;
        SpellID = spellID;
        AtkType = atkType;
    }
}

public class SpellEventParam : EventParam
{
    public int SpellIndex;
    public ApplyTarget ApplyTarget;

    public SpellEventParam(int spellIndex, ApplyTarget applyTarget)
    {
        SpellIndex = spellIndex;
        ApplyTarget = applyTarget;
    }
}

public class AttackEventParam : EventParam
{
    public int TargetID;
    public int AttackIdx;

    public AttackEventParam(int targetID, int attackIdx)
    {
        TargetID = targetID;
        AttackIdx = attackIdx;
    }
}

public class SpellChangeEventParam : EventParam
{
    public int SlotIdx;
    public int Idx;

    public SpellChangeEventParam(int slotIdx, int idx)
    {
        SlotIdx = slotIdx;
        Idx = idx;
    }

    /// <summary>
    /// Fills only SlotIdx with the given index; Idx keeps its default of 0.
    /// </summary>
    public SpellChangeEventParam(int idx)
    {
        SlotIdx = idx;
    }
}

public class GameStaticsChangeEventParam : EventParam
{
    public int KillFaction;
    public int KillerId;
    public int DeathId;

    public GameStaticsChangeEventParam(int killFaction, int killerId, int deathId)
    {
        KillFaction = killFaction;
        KillerId = killerId;
        DeathId = deathId;
    }
}

public class SpellCoolingEventParam : EventParam
{
    public int Index;
    public int CoolingTime;
    public int Type;

    public SpellCoolingEventParam(int index, int coolingTime, int type)
    {
        Index = index;
        CoolingTime = coolingTime;
        Type = type;
    }
}

public class SpellCountDownEventParam : EventParam
{
    public int Index;
    public int CountDownTime;

    public SpellCountDownEventParam(int index, int countDownTime)
    {
        Index = index;
        CountDownTime = countDownTime;
    }
}

public class SpellMarkEventParam : EventParam
{
    public int Mark1;
    public int Mark2;

    public SpellMarkEventParam(int mark1, int mark2)
    {
        Mark1 = mark1;
        Mark2 = mark2;
    }
}

public class SpellMarkEventParam2 : EventParam
{
    public int EntityID;
    public bool IsAdd;

    /// <summary>
    /// Records the bAdd flag alongside the entity id.
    /// </summary>
    public SpellMarkEventParam2(int entityID, bool bAdd)
    {
        EntityID = entityID;
        IsAdd = bAdd;
    }
}
