/*
 * Walks a unit back to its StartPosition. Start plans a path from the current position with
 * Navigate, moves along it and sets an arrival callback; on arrival the unit stops, turns to
 * StartYaw and goes idle. End clears _entity and the callback so a later arrival no longer reaches
 * this state.
 */
using System.Collections.Generic;

public class GoHomeState : ViDeletableInterface, FSMState<GameUnit>
{
    private int _state;
    private GameUnit _entity;

    public GoHomeState()
    {
        _state = (int)GameUnitState.STATE_GOHOME;
    }

    public int State
    {
        get { return _state; }
    }

    public void Destroy()
    {
    }

    public void Start(GameUnit entity)
    {
        _entity = entity;

        List<ViInt3> posList = new List<ViInt3>();
        SpaceControllor.CurrentSpace.Navigate(entity.Position, entity.StartPosition, 1000, posList);
        entity.EntityControllor.Move(posList);

        entity.Physics.CallbackGetDest = OnMoveEndEventCallback;
    }
    public void End(GameUnit entity)
    {
        _entity = null;
        entity.Physics.CallbackGetDest = null;
    }
    public bool CanTransition(GameUnit o, FSMState<GameUnit> state)
    {
        return true;
    }

    public void TransitionCompleted(GameUnit o, FSMState<GameUnit> state)
    {

    }

    private void OnMoveEndEventCallback()
    {
        _entity.EntityControllor.StopMove();
        // Facing is restored to StartYaw after stopping, so the unit ends home in its original
        // pose before idling.
        _entity.EntityControllor.SetYaw(_entity.StartYaw);
        _entity.Idle();
    }
}
