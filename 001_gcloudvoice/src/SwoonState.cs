/// <summary>
/// 晕眩状态
/// </summary>
public class SwoonState :  ViDeletableInterface, FSMState<GameUnit>
{
    private int _state;
    private EntityStateModifier _stateModifier = new EntityStateModifier();
    
    public SwoonState()
    {
        _state = 11;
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
        // Applies the modifier with a fixed value on entry. End reverts it through the same
        // modifier instance, using the entity passed in.
        _stateModifier.Start(entity, 12701696);
    }

    public void End(GameUnit entity)
    {
        _stateModifier.End(entity);
    }

    public bool CanTransition(GameUnit entity, FSMState<GameUnit> state)
    {
        // Any state may interrupt the stun.
        return true;
    }

    public void TransitionCompleted(GameUnit entity, FSMState<GameUnit> oldState)
    {

    }
}
