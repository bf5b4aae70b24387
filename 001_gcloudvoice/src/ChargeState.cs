/// <summary>
/// Dashes a unit to a position or along a path while a state modifier is held for the length of the
/// state. Start picks the controller call from ApplyPosList and ChargeMovableFlag and sets an
/// arrival callback; arrival stops the unit and sends it idle unless it is swooning. End stops
/// movement, ends the modifier, drops the arrival callback and puts the move speed back to the
/// unit's MoveSpeed property.
/// </summary>
public class ChargeState : ViDeletableInterface, FSMState<GameUnit>
{
    private int _state;
    private GameUnit _entity;
    private EntityStateModifier _stateModifier = new EntityStateModifier();

    public ChargeState()
    {
        _state = (int)GameUnitState.STATE_CHARGE;
    }

    public int State
    {
        get { return _state; }
    }

    public void Destroy()
    {
        _entity = null;
    }

    public void Start(GameUnit entity)
    {
        _entity = entity;

        // Three cases: no path with the movable flag set uses ChargeToMovable; no path without the
        // flag uses ChargeTo on ApplyPosition; a path uses ChargeTo on ApplyPosList and ignores
        // the flag.
        if (entity.ApplyPosList == null)
        {
            if (entity.ChargeMovableFlag)
            {
                entity.EntityControllor.ChargeToMovable(entity.ApplyPosition,
                                                        entity.ChargeYaw,
                                                        entity.ChargeDuration);
            }
            else
            {
                entity.EntityControllor.ChargeTo(entity.ApplyPosition,
                                                 entity.ChargeYaw,
                                                 entity.ChargeDuration);
            }
        }
        else
        {
            entity.EntityControllor.ChargeTo(entity.ApplyPosList,
                                             entity.ChargeYaw,
                                             entity.ChargeDuration);
        }

        _stateModifier.Start(entity, 12701696);

        entity.Physics.CallbackGetDest = OnMoveEndEventCallback;
    }

    public void End(GameUnit entity)
    {
        _entity = null;
        entity.EntityControllor.StopMove();
        _stateModifier.End(entity);
        entity.Physics.CallbackGetDest = null;
        // Speed is restored from the property on every exit, whether the charge finished or was
        // interrupted.
        int moveSpeed = entity.Property.MoveSpeed;
        entity.EntityControllor.SetMoveSpeed(moveSpeed);
    }

    public bool CanTransition(GameUnit entity, FSMState<GameUnit> state)
    {
        return true;
    }

    public void TransitionCompleted(GameUnit entity, FSMState<GameUnit> oldState)
    {

    }

    public void OnMoveEndEventCallback()
    {
        _entity.EntityControllor.StopMove();
        // A swooning unit is stopped but not sent idle, so it stays in this state after the charge
        // ends.
        if (_entity.HasState(ActionState.SWOON))
        {
            // do nothing
        }
        else
        {
            _entity.Idle();
        }
    }
}
