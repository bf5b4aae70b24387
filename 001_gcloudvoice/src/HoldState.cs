/// <summary>
/// A state that only switches the unit's traces on for as long as it lasts; Start turns them on,
/// End turns them off, and any transition out of it is allowed.
/// </summary>
public class HoldState : ViDeletableInterface, FSMState<GameUnit>
{
    private int _state;

    public HoldState()
    {
        _state = (int)GameUnitState.STATE_HOLD;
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
        entity.EntityTraces.SetActive(true);
    }

    public void End(GameUnit entity)
    {
        entity.EntityTraces.SetActive(false);
    }

    public bool CanTransition(GameUnit entity, FSMState<GameUnit> state)
    {
        return true;
    }

    public void TransitionCompleted(GameUnit entity, FSMState<GameUnit> oldState)
    {

    }
}
