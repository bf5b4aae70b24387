/*
 * Applies fixed property amounts on every tick instead of holding them, and reverts nothing on
 * deactivation. Amounts are computed once in OnStart, the same way as in UnitAura_PropertyModify.
 * OnTick adds each nonzero amount through ModifyProperty.
 */
using UnityEngine;

public class UnitAura_PropertyTick : UnitAura
{
    private int[] _valueSet = new int[AuraLevelStruct.VALUE_MAX];

    public UnitAura_PropertyTick()
        : base()
    {
    }

    public override void OnStart()
    {
        base.OnStart();

        for (int i = 0; i < AuraLevelStruct.VALUE_MAX; i++)
        {
            SpellValueStruct v = Info.Data.ValueSet[i];

            if (v.IsEmpty())
            {
                continue;
            }

            int rawValue = v.GetValue(Level);

            rawValue += GameUnit.GetSpellValue(Target, Level, v.TargetRefValue);

            rawValue += Property.GetEffectValue(i);

            _valueSet[i] = rawValue;
        }
    }

    public override void OnTick()
    {
        base.OnTick();

        for (int i = 0; i < AuraLevelStruct.VALUE_MAX; i++)
        {
            SpellValueStruct v = Info.Data.ValueSet[i];

            if (v.IsEmpty())
            {
                continue;
            }

            int rawValue = _valueSet[i];

            if (rawValue == 0)
            {
                continue;
            }

            int type = v.Type;

            int modifyValue = Target.ModifyProperty(type, rawValue);

            // For HP and MP the visual follows the latest change: removed when ModifyProperty
            // returns 0, created again otherwise, so later slots decide when several apply.
            if(type == (int)SpellEffectValue.HP || type == (int)SpellEffectValue.MP) 
            {
                if(modifyValue == 0) 
                {
                    DestroyAuraEffect();
                }
                else
                {
                    CreateAuraEffect();
                }
                
            }
        }
    }

    public override void OnEnd()
    {
        base.OnEnd();

        _valueSet = null;
    }
}
