/*
 * Walks a unit through its patrol positions while watching for enemies. Start opens the
 * auto-attack detector and first tries any entity already seen; one this unit's faction can see is
 * attacked, otherwise Patrol takes the next patrol position, navigates there and listens for
 * GE_EMERGE. Each arrival removes the reached position and moves on to the next. Running out of
 * positions, or already standing on the next one, sends the unit idle. An emerged entity the unit
 * can attack interrupts the walk; otherwise patrolling resumes from where the unit stands.
 */
using System;
using System.Collections.Generic;

public class PatrolState : ViDeletableInterface, FSMState<GameUnit>
{
    private int _state;
    private GameUnit _entity;
    private EventNode _emergeEventNode;

    public PatrolState()
    {
        _state = (int)GameUnitState.STATE_PATROL;
        _emergeEventNode = EventNodeMaker.Alloc(
            AsyncEventCallbackEx.Make(new EventCallback0.Delegate(OnEmergeEventCallback)));
    }

    public int State
    {
        get { return _state; }
    }

    public void Destroy()
    {
        EventNodeMaker.DeAlloc(ref _emergeEventNode);
    }

    public void Start(GameUnit entity)
    {
        // _entity must be set before Patrol(entity), which reads _entity.Faction.
        _entity = entity;

        entity.OpenAutoAtkDetector();

        Patrol(entity);
    }

    public void End(GameUnit entity)
    {
        entity.CloseAutoAtkDetector();

        _emergeEventNode.Detach();
        entity.EntityControllor.StopMove();
        entity.Physics.CallbackGetDest = null;
    }

    public bool CanTransition(GameUnit entity, FSMState<GameUnit> state)
    {
        return true;
    }

    public void TransitionCompleted(GameUnit entity, FSMState<GameUnit> oldState)
    {

    }
    /**
     * Help Functions.
     */
    public void Patrol(GameUnit entity)
    {
        GameUnit target = entity.GetApplyTarget(entity.AutoAtkDetector.OldEntities,
                                                entity.AutoAtkDetector.EmergeEntities);

        if (!GameUnit.IsViewed(target, _entity.Faction))
        {
            Patrol();
        }
        else
        {
            entity.AttackTarget(target);
        }
    }

    public void ListenEmergeEvent(GameUnit entity)
    {
        entity.AutoAtkDetector.EventHandler.Register((int)GameUnitEvent.GE_EMERGE, _emergeEventNode);
    }

    public void OnMoveEndEventCallback()
    {
        _entity.EntityControllor.StopMove();
        // The reached position is dropped before Patrol so the next call reads the following one.
        _entity.RemovePatrolPosition();
        Patrol();
    }

    public void Patrol()
    {
        ViInt3 lastPos = new ViInt3();
        // No patrol position left ends the patrol in Idle.
        if (!_entity.GetPatrolPosition(ref lastPos))
        {
            _entity.Idle();
            return;
        }

        // Standing exactly on the next position also idles rather than moving, and that position
        // is not removed.
        if (_entity.Position == lastPos)
        {
            _entity.Idle();
            return;
        }

        // The emerge listener is registered on each leg before the move, so an enemy appearing on
        // the way can interrupt it.
        ListenEmergeEvent(_entity);

        List<ViInt3> posList = new List<ViInt3>();
        SpaceControllor.CurrentSpace.Navigate(_entity.Position, lastPos,
                                              10000, posList);
        _entity.EntityControllor.Move(posList);
        _entity.Physics.CallbackGetDest = OnMoveEndEventCallback;
    }

    public void OnEmergeEventCallback(EventParam ep)
    {
        GameUnit target = _entity.GetApplyTarget(_entity.AutoAtkDetector.EmergeEntities);

        if (!_entity.AttackTarget(target))
        {
            // Resuming re-plans from the current position to the same patrol point, since nothing
            // was removed.
            Patrol();
        }
    }
}
