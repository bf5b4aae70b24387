//-----------------------------------------------------------
// 击中效果属性
//-----------------------------------------------------------
public class HitEffectProperty
{
	private int _entityID;			// 释放者ID
	private int _spellID;			// 技能ID
	private int _value;
	private DamageList _magicDmgList = new DamageList();

	/// <summary>
	/// Takes a snapshot at construction: value.Value is read once, and the entries of magicDmgList
	/// are copied into this object's own DamageList through Copy.
	/// </summary>
	public HitEffectProperty(int entityID, int spellID, EffectValue value, DamageList magicDmgList)
	{
		_entityID = entityID;
		_spellID = spellID;
		_value = value.Value;
		_magicDmgList.Copy(magicDmgList);
	}

	public int EntityID
	{
		get { return _entityID; }
	}

	public int SpellID
	{
		get { return _spellID; }
	}

	/// <summary>
	/// Added as a flat bonus by the base, transit and damage effects.
	/// </summary>
	public int EffectValue
	{
		get { return _value; }
	}

	public DamageList MagicDmgList
	{
		get { return _magicDmgList; }
	}
}
