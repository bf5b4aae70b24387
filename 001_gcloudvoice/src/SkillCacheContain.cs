/*
 * Holds one pending skill request and sends it to the local player's unit over the network when
 * Exec is called. Each Set call records a skill index and, depending on its type, a target
 * position or direction, moving the old index into _preIdx. Exec refuses indices 5 to 14 and those
 * above 32, and also refuses when no new index has been set, then sends the request by type.
 * IsEmpty uses the same no-new-index test.
 */
using UnityEngine;

public class SkillCacheContain
{
	public enum SkillType
	{
		None = 0,
		Pos = 1,
		Dir = 2,
		Attack = 3,
	};

	private SkillType _type;
	private int _x;
	private int _z;
	private int _dir;
	private short _preIdx = 1000;
	/// <summary>
	/// Both start at 1000. After the first Set, _preIdx takes the old 1000, so Exec and IsEmpty
	/// treat the cache as empty until a second Set with a different index.
	/// </summary>
	private short _idx = 1000;

	public SkillCacheContain()
	{
	}
	public void SetAttack(short idx)
	{
		Init(idx);
		_type = SkillType.Attack;
	}
	public void Set(short idx)
	{
		Init(idx);
		_type = SkillType.None;
	}

	public void Set(short idx , int x , int z)
	{
		Init(idx);
		_x = x;
		_z = z;
		_type = SkillType.Pos;
	}

	public void Set(short idx ,int dir)
	{
		Init(idx);
		_dir = dir;
		_type = SkillType.Dir;
	}

	private void Init(short idx)
	{
		_preIdx = _idx;
		_idx = idx;
	}
	public bool Exec()
	{
		if(_idx>=5 && _idx <=14 || _idx>32)
		{
			return false;
		}
		if (_preIdx == 1000 || _preIdx == _idx)
		{
			return false;
		}
		GameUnit unit = PlayerController.Instance.Player;
		switch (_type)
		{
			case SkillType.None:
				unit.OnSpell_NetWork(_idx);
				// Matching _preIdx to _idx stops a second Exec without a new index. After Set(3), Set(4)
				// and Exec, another Set(4) is refused.
				_preIdx = _idx;
				return true;
			case SkillType.Pos:
				unit.OnSpell_NetWork(_idx, _x, _z);
				_preIdx = _idx;
				return true;
			case SkillType.Dir:
				unit.OnSpell_NetWork(_idx, _dir);
				_preIdx = _idx;
				return true;
			case SkillType.Attack:
				unit.OnAttack_NetWork(_idx);
				_preIdx = _idx;
				return true;
			default:
				return false;
		}
	}

	public bool IsEmpty()
	{
		if (_preIdx == 1000)
		{
			return true;
		}
		if (_preIdx == _idx)
		{
			return true;
		}
		return false;
	}
}
