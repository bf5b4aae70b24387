/// <summary>
/// Puts a unit into death: applies a state modifier, removes it from the collide system, switches
/// it to body physics, tells its controller, plays the Die animation, runs its death-state hook and
/// makes its loot, in that order. End removes the modifier and stops the Die animation; any
/// transition out is allowed.
/// </summary>
public class DeathState : ViDeletableInterface, FSMState<GameUnit>
{
    private int _state;
    private EntityStateModifier _stateModifier = new EntityStateModifier();

    public DeathState()
    {
        _state = (int)GameUnitState.STATE_TO_DEATH;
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
        _stateModifier.Start(entity, 2);
        entity.DelFromCollideSystem();
        entity.ChangeToBodyPhysics();
        entity.EntityControllor.OnDeath();
        entity.EntityControllor.PlayAnim(AnimationDef.Die);
        entity.OnEnterDeathState();
        entity.LootMaker();
    }

    public void End(GameUnit entity)
    {
        _stateModifier.End(entity);
        entity.EntityControllor.StopAnim(AnimationDef.Die);
    }

    public bool CanTransition(GameUnit entity, FSMState<GameUnit> state)
    {
        return true;
    }

    public void TransitionCompleted(GameUnit entity, FSMState<GameUnit> oldState)
    {

    }
}
