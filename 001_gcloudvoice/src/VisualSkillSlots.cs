/*
 * Owns a VisualSkillSlot for every skill index and routes the player's cooling and countdown
 * events to the slot named by the event's Index. Init must run before any event or Spell call,
 * since it builds the slots and registers the handlers. Detach stops each slot's timers.
 */
using UnityEngine;

public class VisualSkillSlots
{
	private EventNode _start_CoolingNode = null;
	private EventNode _end_CoolingNode = null;
	private EventNode _start_CountDownNode = null;
	private EventNode _end_CountDownNode = null;
	// 技能总和
	private VisualSkillSlot[] _slots = new VisualSkillSlot[EntityStruct.SKILL_MAX * 3];

	public void Init(SpellJoystic[] spellJoystics)
	{
		for (int i = 0; i < EntityStruct.SKILL_MAX * 3; i++)
		{
			_slots[i] = new VisualSkillSlot();
			// Slot i uses joystick i - 1. Slot 0 and slots beyond the joystick count get none; for
			// example, three joysticks go to slots 1 to 3.
			if (i != 0 && i <= spellJoystics.Length)
			{
				_slots[i].Init(i, spellJoystics[i - 1]);
			}
			else
			{
				_slots[i].Init(i, null);
			}
		}

		RegisterEvent();
	}
	
	public void RegisterEvent()
	{
		GameUnit player = PlayerController.Instance.Player;
		_start_CoolingNode = EventNodeMaker.Alloc(AsyncEventCallbackEx.Make(StartCoolingCallback));
		player.EventHandler.Register((uint)EventDefine.StartSpellCooling, _start_CoolingNode);
		_end_CoolingNode = EventNodeMaker.Alloc(AsyncEventCallbackEx.Make(EndCoolingCallback));
		player.EventHandler.Register((uint)EventDefine.EndSpellCooling, _end_CoolingNode);
		_start_CountDownNode = EventNodeMaker.Alloc(AsyncEventCallbackEx.Make(StartCountDownCallback));
		player.EventHandler.Register((uint)EventDefine.StartSpellCountDown, _start_CountDownNode);
		_end_CountDownNode = EventNodeMaker.Alloc(AsyncEventCallbackEx.Make(EndCountDownCallback));
		player.EventHandler.Register((uint)EventDefine.EndSpellCountDown, _end_CountDownNode);
	}

	private void StartCoolingCallback(EventParam ep)
	{
		SpellCoolingEventParam param = ep as SpellCoolingEventParam;
		// The event's Index is used directly as the array index.
		_slots[param.Index].StartCooling(param.CoolingTime, param.Type);
	}

	private void EndCoolingCallback(EventParam ep)
	{
		SpellCoolingEventParam param = ep as SpellCoolingEventParam;
		_slots[param.Index].EndCooling(param.Type);
	}

	private void StartCountDownCallback(EventParam ep)
	{
		SpellCountDownEventParam param = ep as SpellCountDownEventParam;
		_slots[param.Index].StartCountDown(param.CountDownTime);
	}

	private void EndCountDownCallback(EventParam ep)
	{
		SpellCountDownEventParam param = ep as SpellCountDownEventParam;
		_slots[param.Index].EndCountDown();
	}
		
	public void Detach()
	{
		for (int i = 0; i < _slots.Length; ++i)
		{
			if (_slots[i] != null)
			{
				_slots[i].Detach();
			}
		}
	}

	public void Spell(int index)
	{
		// index must be below SKILL_MAX × 3.
		_slots[index].Spell();
	}

	public void Spell(int index, ViVector3 pos)
	{
		_slots[index].Spell(pos);
	}

	public void Spell(int index, float angle)
	{
		_slots[index].Spell(angle);
	}
}
