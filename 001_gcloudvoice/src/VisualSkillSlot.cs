/*
 * Per-skill button logic. It sends casts to the server after local death and castability checks,
 * and drives the joystick's cooldown mask, countdown text, load bar and enable flag from cooling
 * events. Two tick nodes are used: _timeNode counts the cooldown text down, and _stateTimeNode
 * polls castability to toggle the mask while a joystick exists. Detach stops both.
 */
using UnityEngine;

public class VisualSkillSlot
{
	private int _coolingTime = 0;
	private int _index = 0;
	private SpellJoystic _visualInfo = null;
	private VisualLodTickNode _timeNode = new VisualLodTickNode();
	private VisualLodTickNode _stateTimeNode = new VisualLodTickNode();

	public void Init(int index, SpellJoystic visualInfo)
	{
		_index = index;
		_visualInfo = visualInfo;
		if (_visualInfo != null)
		{
			StartStateWatch();
		}
	}

	public void Spell()
	{
		GameUnit player = PlayerController.Instance.Player;
		if (player.IsDead())
		{
			return;
		}
		SkillSlot slot = player.GetSlot(_index);
		if (!SkillSpell.IsCanCastSpell(player, slot))
		{
			return;
		}
		CellPlayerRakNetInvoker.DoSpell((short)_index);
	}

	public void Spell(ViVector3 pos)
	{
		GameUnit player = PlayerController.Instance.Player;
		if (player.IsDead())
		{
			return;
		}
		SkillSlot slot = player.GetSlot(_index);
		if (!SkillSpell.IsCanCastSpell(player, slot))
		{
			return;
		}
		if (slot.IsGround())
		{
			// Coordinates are sent as integer thousandths; for example, x 1.234 becomes 1234. Only
			// ground skills are sent; others are ignored here.
			CellPlayerRakNetInvoker.DoSpell((short)_index, (int)(pos.x * 1000.0f), (int)(pos.z * 1000.0f));
		}
	}

	public void Spell(float angle)
	{
		GameUnit player = PlayerController.Instance.Player;
		if (player.IsDead())
		{
			return;
		}
		SkillSlot slot = player.GetSlot(_index);
		if (!SkillSpell.IsCanCastSpell(player, slot))
		{
			return;
		}
		if (!slot.IsGround())
		{
			// Only non-ground skills are sent, with the angle truncated to an integer.
			CellPlayerRakNetInvoker.DoSpell((short)_index, (int)angle);
		}
	}

	public void StartCooling(int coolingTime, int type)
	{
		if (_visualInfo == null)
		{
			return;
		}
		switch ((SkillCoolingType)type)
		{
			case SkillCoolingType.CoolingTimeType:
			{
				_visualInfo.SetMaskVisble(true);
				StartTimer(coolingTime);
				break;
			}
			case SkillCoolingType.StateType:
			{
				_visualInfo.SetSkillEnable(true);
				break;
			}
		}
	}

	public void EndCooling(int type)
	{
		if (_visualInfo == null)
		{
			return;
		}
		switch ((SkillCoolingType)type)
		{
			case SkillCoolingType.CoolingTimeType:
			{
				_visualInfo.SetMaskVisble(false);
				_visualInfo.SetCoolingValue(string.Empty);
				// The countdown node is detached so the text stops updating.
				_timeNode.Detach();
				break;
			}
			case SkillCoolingType.StateType:
			{
				_visualInfo.SetSkillEnable(false);
				// StateType never attaches _timeNode, so this detach only clears any countdown
				// still running.
				_timeNode.Detach();
				break;
			}
		}
	}
	
	public void StartCountDown(int countDownTime)
	{
		if (_visualInfo == null)
		{
			return;
		}
		_visualInfo.SetSkillCDLoad(true, countDownTime);
	}

	public void EndCountDown()
	{
		if (_visualInfo == null)
		{
			return;
		}
		_visualInfo.SetSkillCDLoad(false, 0);
	}

	private void StartTimer(int coolingTime)
	{
		_coolingTime = coolingTime;
		_visualInfo.SetCoolingValue(GetCoolingTimeStr(_coolingTime));
		// Each tick subtracts its delta from the remaining time.
		_timeNode.SetSpan(100);
		_timeNode.Attach(UpdateTimer);
	}

	private void UpdateTimer(int deltaTime)
	{
		_coolingTime -= deltaTime;
		// Below 1 the text is no longer updated, but the node stays attached until EndCooling.
		if (_coolingTime >= 1)
		{
			_visualInfo.SetCoolingValue(GetCoolingTimeStr(_coolingTime));
		}
	}

	private string GetCoolingTimeStr(int coolingTime)
	{
		// Above 1 the text shows a truncated whole number (3.7 shows "3"); otherwise it shows one
		// decimal (0.8 shows "0.8").
		float time = ViInt.Convert(coolingTime);
		if (time > 1.0f)
		{
			return ((int)time).ToString();
		}
		else
		{
			return time.ToString("0.0");
		}
	}

	private void StartStateWatch()
	{
		_stateTimeNode.SetSpan(100);
		_stateTimeNode.Attach(UpdateStateTimer);
	}

	/// <summary>
	/// Polls every tick and shows the mask whenever the skill cannot be cast, so it also writes the
	/// mask that StartCooling sets.
	/// </summary>
	private void UpdateStateTimer(int deltaTime)
	{
		GameUnit player = PlayerController.Instance.Player;
		SkillSlot slot = player.GetSlot(_index);
		if (SkillSpell.IsCanCastSpell(player, slot))
		{
			_visualInfo.SetMaskVisble(false);
		}
		else
		{
			_visualInfo.SetMaskVisble(true);
		}
	}

	public void Detach()
	{
		_timeNode.Detach();
		_stateTimeNode.Detach();
	}
}
