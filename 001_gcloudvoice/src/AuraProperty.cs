/*
 * Carries per-cast data into an aura: source entity and spell IDs, an index, extra effect values
 * and a magic damage list. The damage list is an instance created here; a passed list has its
 * contents copied into it, otherwise it stays empty.
 */
using UnityEngine;

public class AuraProperty
{
    private int _entityID = 0;
    private int _spellID = 0;
    private int _index = 0;
    private AuraValue _value = null;
    private DamageList _magicDmgList = new DamageList();

    public AuraProperty(int entityID, int spellID, int index, AuraValue value, DamageList magicDmgList)
    {
        _index = index;
        _entityID = entityID;
        _spellID = spellID;
        _value = value;

        if(magicDmgList != null) 
        {
            _magicDmgList.Copy(magicDmgList);
        }
        
    }

    public int Index
    {
        get
        {
            return _index;
        }
    }

    public int EntityID
    {
        get
        {
            return _entityID;
        }
    }

    public int SpellID
    {
        get
        {
            return _spellID;
        }
    }

    public DamageList MagicDmgList
    {
        get
        {
            return _magicDmgList;
        }
    }

    /// <summary>
    /// Extra value for a slot, or 0 when the index is outside the values array, e.g. index 5 with 4
    /// values gives 0. The property auras add it to each slot in OnStart.
    /// </summary>
    public int GetEffectValue(int index)
    {
        if(ViMathDefine.InArray(index, _value.Values.Length)) 
        {
            return _value.Values[index].Value;
        }

        return 0;
    }
}
