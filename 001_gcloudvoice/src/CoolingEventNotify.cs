/*
 * Tracks the cooling cycle of one skill slot and raises entity events around it. Notify records
 * the unit and cancels any pending continue timer. It closes an earlier continue phase if one is
 * open, then fires MagicCooling. CoolingDoneCallback announces that cooling is done, then either
 * swaps in the next spell and arms a timer for its continue time, or reverts to the original
 * spell. LastDoneCallabck ends that continue window and then reverts or advances the slot. Both
 * event parameter objects are built once and reused, so listeners always see the latest values.
 */
using LuaInterface;
using SimpleJson.Reflection;
using ViLib;

public class CoolingEventNotify
{
    SkillSlot _slot;
    GameUnit _entity;
    ViTimeNode1 _lastTimeNode = new ViTimeNode1();
    /// <summary>
    /// Shared by MagicCooling and MagicCoolingDone notifications; Index is fixed from the slot in
    /// the constructor and only CoolingTime and Type change afterwards.
    /// </summary>
    SpellCoolingEventParam _eventParam = new SpellCoolingEventParam(0,0,0);
    SpellCountDownEventParam _countDownEvent = new SpellCountDownEventParam(0, 0);
    public CoolingEventNotify(SkillSlot slot)
    {
        _slot = slot;
        _eventParam.Index = slot.Index;
        _countDownEvent.Index = slot.Index;
    }

    public void Clear()
    {
        _lastTimeNode.Detach();
    }

    public void Notify(GameUnit entity, int coolingTime)
    {
        _entity = entity;

        // Cancels a continue timer left from an earlier cycle, so LastDoneCallabck cannot fire
        // after a new cooling has begun.
        _lastTimeNode.Detach();

        
        _eventParam.CoolingTime = coolingTime;

        // True when the slot currently holds a swapped-in spell (an original exists and differs
        // from the current Info), so listeners are told that continue phase is over before cooling
        // starts.
        if (_slot.Info.OriginalSpell.PData != null && _slot.Info.OriginalSpell.PData != _slot.Info)
        {
            entity.EventHandler.Notify(EntityEventType.MagicLastDone, _countDownEvent);
        }

        if (_slot.Info.NextSpell.PData != null)
        {
            // Type 1 tells listeners that a follow-up spell will be swapped in when cooling ends;
            // 0 means none.
            _eventParam.Type = 1;
        }
        else
        {
            _eventParam.Type = 0;
        }

        entity.EventHandler.Notify(EntityEventType.MagicCooling, _eventParam);
    }

    public void CoolingDoneCallback(ViTimeNodeInterface node)
    {
        // Uses the unit stored by the most recent Notify call.
        _entity.EventHandler.Notify(EntityEventType.MagicCoolingDone, _eventParam);

        if (_slot.Info.NextSpell.PData != null)
        {
            _slot.ChangeSkill(_slot.Info.NextSpell.PData);

            // Read after ChangeSkill, so this is the continue time of the newly swapped-in spell,
            // not the one that just cooled.
            _countDownEvent.CountDownTime = _slot.Info.Proc.ContinueTime;

            LogicTimer.Instance.SetTime(_lastTimeNode, _slot.Info.Proc.ContinueTime, LastDoneCallabck);

            _entity.EventHandler.Notify(EntityEventType.MagicLast, _countDownEvent);
        }
        else
        {
            if (_slot.Info.OriginalSpell.PData != null)
            {
                _slot.ChangeSkill(_slot.Info.OriginalSpell.PData);
            }
        }
    }

    void LastDoneCallabck(ViTimeNodeInterface node)
    {
        _lastTimeNode.Detach();
        _entity.EventHandler.Notify(EntityEventType.MagicLastDone, _countDownEvent);

        if (_slot.Info.OriginalSpell.PData != null)
        {
            _slot.ChangeSkill(_slot.Info.OriginalSpell.PData);
        }
        else
        {
            // With no original spell recorded, the slot moves on to the next spell and its cooling
            // is restarted at once.
            _slot.ChangeSkill(_slot.Info.NextSpell.PData);
            _slot.StartCooling();
        }
    }    
}
