/// <summary>
/// Keeps one aura effect on one attacked unit at a time and removes it when that unit dies or
/// leaves the player's view. ShowAttackHint creates the effect, registers a death callback and arms
/// a 5000 timer. OnVanishCallback re-arms the timer for as long as the target stays visible. Clear
/// detaches both nodes and ends the effect, and every exit path goes through it.
/// </summary>
public class VisualAttackHint
{
    private static VisualAttackHint _instance = new VisualAttackHint();
    public static VisualAttackHint Instance
    {
        get
        {
            return _instance;
        }
    }

    GameUnit _preTarget;
    EffectInterface _effect;
    EventNode _deathNode;
    ViTimeNode1 _timeNode = new ViTimeNode1();

    public void ShowAttackHint(GameUnit target)
    {
        // For the same target it returns early, so the running timer is not restarted.
        if(_preTarget == target)
        {
            return;
        }

        Clear();
        _effect = target.EntityControllor.CreateAuraEffect(25, target.BodyRadius*2+500, true);
        _preTarget = target;
        _deathNode = EventNodeMaker.Alloc(AsyncEventCallbackEx.Make(OnDeadEventCallback));
        target.EventHandler.Register((int)(EventKeyGameUnitLogic.Dead), _deathNode);

        VisualTimer.Instance.SetTime(_timeNode, 5000, OnVanishCallback);
    }

    private void OnDeadEventCallback(EventParam param)
    {
        Clear();
    }

    private void OnVanishCallback(ViTimeNodeInterface node)
    {
        if(!EntityManage.Instance.Player.LogicEntity.IsView(_preTarget))
        {
            Clear();
        }
        else
        {
            VisualTimer.Instance.SetTime(_timeNode, 5000, OnVanishCallback);
        }
    }

    public void Clear()
    {
        if(_effect != null)
        {
            _deathNode.Detach();
            _timeNode.Detach();
            _effect.End();
            _effect = null;
            _preTarget = null;
        }
    }
}
