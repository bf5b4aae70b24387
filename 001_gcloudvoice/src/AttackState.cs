/*
 * Moves a unit toward its ApplyEntity until it can attack. Chase listens for the target's GE_STOP,
 * then ChaseTarget decides: in attack range it switches to the attack-entity state, in chase range
 * it starts a chase, otherwise it idles. A chase records its start point and runs UpdateMove,
 * which picks a trace point around the target, plans a path, moves and re-arms itself on a 300
 * timer; arrival calls ChaseTarget again. Soldiers give up once the trace point is ChaseDist or
 * more from where the chase began. End stops the move and detaches the death node and the timer.
 */
using System;
using System.Collections.Generic;

public class AttackState : ViDeletableInterface, FSMState<GameUnit>
{
    private int _state;
    private GameUnit _entity;
    private EventNode _deathEventNode;
    private ViTimeNode1 _moveTimerNode;

    /// <summary>
    /// Configured limit, default 6000, on how far a soldier's trace point may lie from
    /// _startChargePos before the chase ends.
    /// </summary>
    private ViConstValue<int> VALUE_ChaseDist = new ViConstValue<int>("ChaseDist", 6000);
    /// <summary>
    /// Position where the current chase began; set by StartChase, read by CheckChase and reset to
    /// zero in End.
    /// </summary>
    private ViInt3 _startChargePos = ViInt3.zero;

    public AttackState()
    {
        _state = (int)GameUnitState.STATE_ATTACK;
        _deathEventNode = EventNodeMaker.Alloc(
            AsyncEventCallbackEx.Make(new EventCallback0.Delegate(OnDeathEventCallback)));
        _moveTimerNode = new ViTimeNode1();
    }

    public int State
    {
        get { return _state; }
    }

    public void Destroy()
    {
        _moveTimerNode.Detach();
        _moveTimerNode = null;
        EventNodeMaker.DeAlloc(ref _deathEventNode);
    }

    public void Start(GameUnit entity)
    {
        _entity = entity;
        Chase();
    }
    public void End(GameUnit entity)
    {
        _entity = null;
        _deathEventNode.Detach();
        _moveTimerNode.Detach();
        entity.EntityControllor.StopMove();
        entity.Physics.CallbackGetDest = null;

        _startChargePos = ViInt3.zero;
    }
    public bool CanTransition(GameUnit entity, FSMState<GameUnit> state)
    {
        return true;
    }

    public void TransitionCompleted(GameUnit entity, FSMState<GameUnit> oldState)
    {

    }

    public void Chase()
    {
        if (_entity.ApplyEntity == null)
        {
            _entity.EntityControllor.StopMove();
            _entity.Idle();
            return;
        }

        // Death listening is set up before ChaseTarget, because ChaseTarget may leave this state
        // at once.
        ListenDeathEvent(_entity, _entity.ApplyEntity);
        ChaseTarget();
        _entity.EntityControllor.Rotate(_entity.ApplyPosition);
    }

    public void StartChase()
    {
        _startChargePos = _entity.Position;
        UpdateMove(null);
    }

    public EntityTraces.TracesType GetTracesType()
    {
        // Soldiers with a chase stop distance under 1000 trace as melee, others as ranged: 800
        // gives Melee, 1200 gives Ranged. Every non-soldier uses Other.
        if (_entity.IsSoldier())
        {
            if (_entity.Property.PhysicsAttackChaseStopDist < 1000)
            {
                return EntityTraces.TracesType.Melee;
            }
            else
            {
                return EntityTraces.TracesType.Ranged;
            }
        }

        return EntityTraces.TracesType.Other;
    }

    public void UpdateMove(ViTimeNodeInterface node)
    {
        if (!GameUnit.IsViewed(_entity.ApplyEntity, _entity.Faction))
        {
            _entity.Idle();
            return;
        }

        // Stop distance plus both body radii, so it is measured centre to centre; e.g. 800 + 300 +
        // 400 = 1500.
        int chaseDist = _entity.Property.PhysicsAttackChaseStopDist +
                        _entity.BodyRadius + _entity.ApplyEntity.BodyRadius;

        Navigator navigator = SpaceControllor.CurrentSpace.Navigator;
        // The unit's previous trace node is detached before it is handed to GetTracePos again.
        _entity.TracePosNode.Detach();
        int startRing = 0;
        ViProvider<ViInt3> tracePos = null;
        _entity.ApplyEntity.EntityTraces.GetTracePos(navigator, _entity.Position, chaseDist,
                                                     _entity.TracePosNode, ref startRing, ref tracePos, GetTracesType());

        _entity.EntityControllor.Rotate(tracePos.Value);

        List<ViInt3> posList = new List<ViInt3>();
        SpaceControllor.CurrentSpace.Navigator.Navigate(_entity.Position, tracePos.Value,
                                                        500, posList);
        // The path is planned first; if a soldier has gone too far, CheckChase has already sent
        // the unit idle, so no move is issued and the timer is not re-armed.
        if (!CheckChase(tracePos.Value)) return;
        // When the trace point is the target's own position, the move stops chaseDist short of it;
        // otherwise it goes right to the trace point with a stop distance of 0.
        if (tracePos.Value == _entity.ApplyEntity.Position)
        {
            _entity.EntityControllor.Move(posList, tracePos, chaseDist, _entity.FleeDist);
        }
        else
        {
            _entity.EntityControllor.Move(posList, tracePos, 0, _entity.FleeDist);
        }
        _entity.Physics.CallbackGetDest = OnMoveEndEventCallback;
        // Re-arms UpdateMove so the path keeps following the target until End detaches the timer
        // or a check sends the unit idle.
        LogicTimer.Instance.SetTime(_moveTimerNode, 300, UpdateMove);
    }

    private bool CheckChase(ViInt3 pos)
    {
        if (_entity.IsSoldier())
        {
            // Only soldiers are limited; a trace point exactly 6000 from the chase start ends the
            // chase, while 5999 lets it go on.
            int dist = ViMath2D.Length(_startChargePos, pos);
            if (dist >= (int)VALUE_ChaseDist)
            {
                _entity.Idle();
                return false;
            }
        }
        return true;
    }

    public void ChaseTarget()
    {
        if (!GameUnit.IsViewed(_entity.ApplyEntity, _entity.Faction))
        {
            _entity.Idle();
            return;
        }

        // Attack range is tested before chase range, so a target inside both switches straight to
        // the attack-entity state.
        if (_entity.InAttackRange(_entity.ApplyEntity))
        {
            _entity.OnChangeAttackEntityState();
        }
        else if (_entity.InChaseRange(_entity.ApplyEntity))
        {
            StartChase();
        }
        else
        {
            _entity.Idle();
        }
    }

    public void OnMoveEndEventCallback()
    {
        // Each arrival re-runs the range checks, so the unit either attacks, starts a fresh chase
        // from a new start point, or idles.
        ChaseTarget();
    }

    public void ListenDeathEvent(GameUnit entity, GameUnit target)
    {
        target.EventHandler.Register((int)GameUnitEvent.GE_STOP, _deathEventNode);
    }

    public void OnDeathEventCallback(EventParam ep)
    {
        // The move is stopped before Idle because the target's GE_STOP can arrive in the middle of
        // a chase.
        _entity.EntityControllor.StopMove();
        _entity.Idle();
    }
}
