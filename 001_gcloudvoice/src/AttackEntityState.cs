/*
 * Drives a unit that is already in range of its target through one physics-spell attack and back
 * out. Start turns traces on, ends the attack reset and calls Attack, which either starts the
 * spell at once or waits for the unit's GE_ATTACK event. OnAttackStart checks the target and aims
 * the spell at it. The two event nodes are made once in the constructor and reused on every entry:
 * one hears the target's GE_STOP and one hears the unit's GE_ATTACK, and both lead to Idle. End
 * detaches both nodes, starts the attack reset and cancels the attack.
 */
using System;

public class AttackEntityState : ViDeletableInterface, FSMState<GameUnit>
{
    private int _state;
    private GameUnit _entity;
    private EventNode _deathEventNode;
    private EventNode _attackEndEventNode;

    public AttackEntityState()
    {
        _state = (int)GameUnitState.STATE_ATTACK_ENTITY;
        _deathEventNode = EventNodeMaker.Alloc(
            AsyncEventCallbackEx.Make(new EventCallback0.Delegate(OnDeathEventCallback)));
        _attackEndEventNode = EventNodeMaker.Alloc(
            AsyncEventCallbackEx.Make(new EventCallback0.Delegate(OnAttackEndEventCallback)));
    }

    public int State
    {
        get { return _state; }
    }

    public void Destroy()
    {
        _entity = null;
        EventNodeMaker.DeAlloc(ref _deathEventNode);
        EventNodeMaker.DeAlloc(ref _attackEndEventNode);
    }

    public void Start(GameUnit entity)
    {
        _entity = entity;
        _entity.EntityTraces.SetActive(true);
        _entity.EndResetAttack();

        Attack();
    }
    public void End(GameUnit entity)
    {
        // Traces are switched off through _entity before it is cleared, so this line must stay
        // ahead of the null assignment.
        _entity.EntityTraces.SetActive(false);
        _entity = null;
        // Detaching both nodes keeps their callbacks, which read _entity, from staying registered
        // after it has been cleared.
        _deathEventNode.Detach();
        _attackEndEventNode.Detach();
        entity.StartResetAttack();
        entity.CancelAttack();
    }

    public bool CanTransition(GameUnit entity, FSMState<GameUnit> state)
    {
        // Death, going home, charge, stop and blow-up may always interrupt an attack; any other
        // state has to wait until the physics spell reports IsBreak.
        if (state.State == (int)GameUnitState.STATE_TO_DEATH ||
            state.State == (int)GameUnitState.STATE_GOHOME ||
            state.State == (int)GameUnitState.STATE_CHARGE)
        {
            return true;
        }

        if (state.State == (int)GameUnitState.STATE_STOP)
        {
            return true;
        }

        if (state.State == (int)GameUnitState.STATE_BLOWUP)
        {
            return true;
        }

        if (!entity.PhysicsSpell.IsBreak()) return false;

        return true;
    }

    public void TransitionCompleted(GameUnit entity, FSMState<GameUnit> oldState)
    {

    }

    public void Attack()
    {
        int remaingTime = _entity.PhysicsSpell.GetRemainingTime();
        // A remaining time of 0 starts the spell now; any other value waits for GE_ATTACK, whose
        // callback sends the unit to Idle.
        if (remaingTime == 0)
        {
            OnAttackStart(null);
        }
        else
        {
            _entity.EventHandler.Register((int)GameUnitEvent.GE_ATTACK, _attackEndEventNode);
        }
    }

    private void OnAttackStart(ViTimeNodeInterface node)
    {
        GameUnit target = _entity.ApplyEntity;
        if (GameUnit.IsAlive(target))
        {
            // A live target is dropped in two cases: if this unit's faction cannot see it, the
            // unit goes idle; if it is outside the attack buff range, control goes back to the
            // attack state to chase.
            if (!GameUnit.IsViewed(target, _entity.Faction))
            {
                _entity.Idle();
                return;
            }

            if (!_entity.InAttackBuffRange(target))
            {
                _entity.OnChangeAttackState();
                return;
            }

            // The death listener is registered before the spell is prepared, so the target
            // stopping at any later point sends this unit idle.
            ListenDeathEvent(_entity, target);
            _entity.EntityControllor.Rotate(target.Position);
            _entity.PreparePhysicsSpell(target);
        }
        else
        {
            // With no live target the spell is still prepared, with null, and the unit goes idle
            // once GE_ATTACK fires.
            _entity.PreparePhysicsSpell(null);
            _entity.EventHandler.Register((int)GameUnitEvent.GE_ATTACK, _attackEndEventNode);
        }
    }

    public void ListenDeathEvent(GameUnit entity, GameUnit target)
    {
        target.EventHandler.Register((int)GameUnitEvent.GE_STOP, _deathEventNode);
    }

    public void OnDeathEventCallback(EventParam ep)
    {
        _entity.Idle();
    }

    public void OnAttackEndEventCallback(EventParam ep)
    {
        _entity.Idle();
    }
}
