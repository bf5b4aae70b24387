/// <summary>
/// Throws a unit toward ApplyPosition with BlowUpTo, using the charge yaw, charge duration and
/// blow-up height, and holds a state modifier for the length of the state. When the physics reports
/// the destination reached, the unit stops and goes idle. End stops movement, ends the modifier,
/// clears the arrival callback and sets the move speed back to the unit's MoveSpeed property.
/// </summary>
public class BlowUpState : ViDeletableInterface, FSMState<GameUnit>
{
    private int _state;
    private GameUnit _entity;
    private EntityStateModifier _stateModifier = new EntityStateModifier();

    public BlowUpState()
    {
        _state = (int)GameUnitState.STATE_BLOWUP;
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

        entity.EntityControllor.BlowUpTo(entity.ApplyPosition,
                                         entity.ChargeYaw,
                                         entity.ChargeDuration,
                                         entity.BlowUpHeight);

        _stateModifier.Start(entity, 12701696);

        entity.Physics.CallbackGetDest = OnMoveEndEventCallback;
    }

    public void End(GameUnit entity)
    {
        _entity = null;
        entity.EntityControllor.StopMove();
        _stateModifier.End(entity);
        entity.Physics.CallbackGetDest = null;
        // Whatever speed the blow-up used, leaving this state puts the controller back on
        // Property.MoveSpeed.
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

    private void OnMoveEndEventCallback()
    {
        _entity.EntityControllor.StopMove();
        _entity.Idle();
    }
}
