/*
 * Builds an aura from table data according to its template. RADIATE_EX yields an AreaAura_Simple
 * placed at the apply target's position. The unit templates yield the matching UnitAura subclass
 * bound to the apply target's entity. Any other template returns null, and nothing is initialized.
 */
using UnityEngine;

public class AuraManager
{
    public AuraManager()
    {
    }

    public static AuraInterface Create(GameUnit caster, ApplyTarget applyTarget, AuraStruct info, AuraProperty property, SpellHandleInterface handle, int level)
    {
        // Checked before the switch because this template produces an area aura, not a UnitAura.
        if (info.Template == (int)AuraTemplate.RADIATE_EX)
        {
            AreaAura aura = new AreaAura_Simple();
            aura.Init(caster, applyTarget.Position, info, property, handle, level);
            return aura;
        }

        UnitAura unitAura = null;

        switch ((AuraTemplate)info.Template)
        {
            case AuraTemplate.BASE:
                unitAura = new UnitAura_Base();
                break;
            case AuraTemplate.VALUE_MOD:
                unitAura = new UnitAura_PropertyModify();
                break;
            case AuraTemplate.VALUE_TICK:
                unitAura = new UnitAura_PropertyTick();
                break;
            case AuraTemplate.RADIATE:
                unitAura = new UnitAura_Radiate();
                break;
            case AuraTemplate.SUCKBLOOD:
                unitAura = new UnitAura_SuckBlood();
                break;
            default:
                break;
        }

        if(unitAura != null) 
        {
            unitAura.Init(caster, applyTarget.Entity, info, property, handle, level);
        }

        return unitAura;
    }
}
