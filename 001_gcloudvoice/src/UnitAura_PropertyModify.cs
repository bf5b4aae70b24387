/*
 * Modifies target properties while active and reverts exactly what was applied. OnStart fixes each
 * non-empty slot's amount once: table value for the level, plus the value derived from the target
 * through TargetRefValue, plus the AuraProperty extra for the slot. OnActive applies each nonzero
 * amount and stores what ModifyProperty returned. OnDeactive subtracts that stored amount: asking
 * +50 and getting 30 back removes 30. End runs Deactive before OnEnd, so the arrays are still used
 * before _valueSet is cleared.
 */
using UnityEngine;

public class UnitAura_PropertyModify : UnitAura
{
    private int[] _valueSet = new int[AuraLevelStruct.VALUE_MAX];
    private int[] _appliedSet = new int[AuraLevelStruct.VALUE_MAX];

    public UnitAura_PropertyModify()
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

    public override void OnActive(bool isStart)
    {
        base.OnActive(isStart);

        for (int i = 0; i < AuraLevelStruct.VALUE_MAX; i++)
        {
            SpellValueStruct v = Info.Data.ValueSet[i];

            if (v.IsEmpty())
            {
                continue;
            }

            int rawValue = _valueSet[i];

            if (rawValue != 0)
            {
                _appliedSet[i] = Target.ModifyProperty(v.Type, rawValue);
            }
        }
    }

    public override void OnDeactive(bool isEnd)
    {
        base.OnDeactive(isEnd);

        for (int i = 0; i < AuraLevelStruct.VALUE_MAX; i++)
        {
            SpellValueStruct v = Info.Data.ValueSet[i];

            if (v.IsEmpty())
            {
                continue;
            }

            int rawValue = _valueSet[i];

            if (rawValue != 0)
            {
                Target.ModifyProperty(v.Type, -1 * _appliedSet[i]);
            }
        }
    }

    public override void OnEnd()
    {
        base.OnEnd();

        _valueSet = null;
    }
}
