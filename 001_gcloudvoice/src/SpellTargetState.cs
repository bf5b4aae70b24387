/// <summary>
/// FSM state numbered 7 that does nothing on start or end, holds no entity, and allows a transition
/// to any state.
/// </summary>
public class SpellTargetState : ViDeletableInterface, FSMState<GameUnit>
{
	private int _state;
	public SpellTargetState()
	{
		_state = 7;
	}
	
	public int State
	{
		get {return _state;}
	}
	
	public void Destroy()
	{
		
	}
	
	public void Start(GameUnit entity)
	{
	}
	
	public void End(GameUnit entity)
	{
		
	}
	
	public bool CanTransition (GameUnit entity, FSMState<GameUnit> state)
	{
		return true;
	}
	
	public void TransitionCompleted (GameUnit entity, FSMState<GameUnit> oldState)
	{
	}
}
