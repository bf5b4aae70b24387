/*
 * Leaves a unit waiting for something to attack. Start opens the auto-attack detector when
 * AutoAtkActive is set, turns traces on and calls Idle, which weighs both old and newly emerged
 * entities. If AttackTarget fails, the unit listens for GE_EMERGE on the detector and runs its
 * idle hook; each later emergence looks only at the emerged entities. End detaches the listener,
 * closes the detector and turns traces off.
 */
using System;

public class IdleState : ViDeletableInterface, FSMState<GameUnit>
{
    private int _state;
    private GameUnit _entity;
    private EventNode _emergeEventNode;

    public IdleState()
    {
        _state = (int)GameUnitState.STATE_IDLE;
        _emergeEventNode = EventNodeMaker.Alloc(
            AsyncEventCallbackEx.Make(new EventCallback0.Delegate(OnEmergeEventCallback)));
    }

    public int State
    {
        get { return _state; }
    }

    public void Destroy()
    {
        _entity = null;
        EventNodeMaker.DeAlloc(ref _emergeEventNode);
    }

    public void Start(GameUnit entity)
    {
        _entity = entity;
        if (entity.AutoAtkActive)
        {
            entity.OpenAutoAtkDetector();
        }
        _entity.EntityTraces.SetActive(true);
        Idle();
    }

    public void End(GameUnit entity)
    {
        _emergeEventNode.Detach();
        // The detector is closed even when Start did not open it.
        entity.CloseAutoAtkDetector();
        entity.EntityTraces.SetActive(false);
        _entity = null;
    }

    public bool CanTransition(GameUnit o, FSMState<GameUnit> state)
    {
        return true;
    }

    public void TransitionCompleted(GameUnit o, FSMState<GameUnit> state)
    {

    }

    private void Idle()
    {
        GameUnit target = _entity.GetApplyTarget(_entity.AutoAtkDetector.OldEntities, 
                                                 _entity.AutoAtkDetector.EmergeEntities);

        // A failed or absent target falls back to waiting; a successful AttackTarget leaves the
        // listener unregistered.
        if (!_entity.AttackTarget(target))
        {
            EnterIdleState();
        }
    }

    public void EnterIdleState()
    {
        _entity.AutoAtkDetector.EventHandler.Register((int)GameUnitEvent.GE_EMERGE, _emergeEventNode);
        _entity.OnEnterIdleState();
    }

    public void OnEmergeEventCallback(EventParam ep)
    {
        GameUnit target = _entity.GetApplyTarget(_entity.AutoAtkDetector.EmergeEntities);

        if (!_entity.AttackTarget(target))
        {
            // When no emerged entity can be attacked, the idle hook runs again.
            _entity.OnEnterIdleState();
        }
    }
}
