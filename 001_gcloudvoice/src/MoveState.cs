/*
 * Moves a unit along its MoveTarget path. Start raises the rotate speed to MoveRotateSpeed, begins
 * position synchronisation at the target position, starts the move, faces the final point, applies
 * a state modifier and announces GE_MOVING. Arrival stops the unit and calls its OnMoveEnd. End
 * undoes Start's steps, restores NormalRotateSpeed and announces GE_MOVE_END.
 */
using System;

public class MoveState : ViDeletableInterface, FSMState<GameUnit>
{
    private int _state;
    private GameUnit _entity;
    private EntityStateModifier _moveStateController = new EntityStateModifier();

    public MoveState()
    {
        _state = (int)GameUnitState.STATE_MOVE;
    }

    public int State
    {
        get { return _state; }
    }

    public void Destroy()
    {
        _moveStateController.End(_entity);
        _entity = null;
    }

    public void Start(GameUnit entity)
    {
        _entity = entity;
        entity.EntityControllor.SetRotate(GameUnit.MoveRotateSpeed);
        MoveTarget moveTarget = entity.MoveTarget;
        ViInt3 currentPos = moveTarget.Position;
        entity.EntityControllor.SynchronizationPosBegin(ref currentPos);
        entity.EntityControllor.Move(moveTarget.PosList);
        // Rotate faces the final target position rather than the first path point.
        entity.EntityControllor.Rotate(moveTarget.Position);
        _moveStateController.Start(_entity, 4);

        entity.Physics.CallbackGetDest = OnMoveEndEventCallback;

        entity.EventHandler.Notify((int)GameUnitEvent.GE_MOVING, null);
    }

    public void End(GameUnit entity)
    {
        _entity = null;
        entity.EntityControllor.SynchronizationPosEnd();
        entity.EntityControllor.SetRotate(GameUnit.NormalRotateSpeed);
        entity.EntityControllor.StopMove();
        entity.Physics.CallbackGetDest = null;
        _moveStateController.End(entity);

        // GE_MOVE_END is sent on every exit from this state, arrival or interruption alike.
        entity.EventHandler.Notify((int)GameUnitEvent.GE_MOVE_END, null);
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
        _entity.OnMoveEnd();
    }
}
