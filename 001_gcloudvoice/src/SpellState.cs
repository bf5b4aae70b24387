/*
 * FSM state, numbered 5, in which a unit casts its applied skill. Start caches the unit. If the
 * unit is its own target, it prepares the spell at once; otherwise Chase turns it toward the apply
 * position and walks it into range first. After the move, the physics destination callback resumes
 * the cast. End cancels the spell, detaches the three event nodes and clears that callback. The
 * state can be left for states 6, 12 and 8, or whenever the current spell reports IsBreak.
 */
using System.Collections.Generic;

public class SpellState : ViDeletableInterface, FSMState<GameUnit>
{
	private int _state;
    private GameUnit _entity = null;
    private EventNode _deathEventNode;
    private EventNode _moveEndEventNode;
    private EventNode _trunCriticalEventNode;

    public SpellState()
    {
        _state = 5;
        _deathEventNode = EventNodeMaker.Alloc();
        _moveEndEventNode = EventNodeMaker.Alloc();
        _trunCriticalEventNode = EventNodeMaker.Alloc();
    }

	public int State
	{
		get {return _state;}
	}

	public void Destroy()
	{
        _entity = null;

        EventNodeMaker.DeAlloc(ref _deathEventNode);
        EventNodeMaker.DeAlloc(ref _moveEndEventNode);
        EventNodeMaker.DeAlloc(ref _trunCriticalEventNode);
	}

	public void Start(GameUnit entity)
	{		
		 _entity = entity;

        GameUnit applyTarget = _entity.ApplyEntity;

        if (entity != applyTarget)
        {
            Chase(applyTarget);
        }
        else//施法实体即为施法目标，则直接施法
        {
            entity.PrepareSkillSpell();
        }
	}

	public void End(GameUnit entity)
	{
		entity.CancelSpell ();

        _entity = null;
        _deathEventNode.Detach();
        _moveEndEventNode.Detach();
        _trunCriticalEventNode.Detach();
        entity.Physics.CallbackGetDest = null;
	}

	public bool CanTransition (GameUnit entity, FSMState<GameUnit> state)
	{

        if (state.State == 6)
        {
            return true;
        }

		if(state.State == 12)
		{
			return true;
		}

        if (state.State == 8)
        {
            return true;
        }

        // Any other state must wait until the spell can be broken.
        if (!entity.SkillSpell.IsBreak())
		{
			return false;
		}

		return true;
	}

	public void TransitionCompleted (GameUnit entity, FSMState<GameUnit> oldState)
	{
	}

    public void Chase(GameUnit target)
    {
        _entity.EntityControllor.Rotate(_entity.ApplyPosition);

        // Reach is spell range plus the caster's body radius, compared squared against Length2.
        // Example: a range of 5 accepts a squared distance of 25 or less.
        int range = _entity.GetSpellRange() + _entity.BodyRadius;

        long dist = ViMath2D.Length2(_entity.Position, _entity.ApplyPosition);
        if (dist <= range * range)
        {
            // Already in reach: prepare the spell without moving.
            OnMoveEndEventCallback();
            return;
        }

        List<ViInt3> path = new List<ViInt3>();

        SpaceControllor.CurrentSpace.Navigator.Navigate(_entity.Position, _entity.ApplyPosition, 1000u, path);

        // The target's radius widens only the move stop range, not the check above. A null target
        // adds nothing.
        if (target != null)
        {
            range += target.BodyRadius;
        }
        _entity.EntityControllor.Move(path, new ViSimpleProvider<ViInt3>(_entity.ApplyPosition), range, _entity.FleeDist);

        // Reaching the destination calls OnMoveEndEventCallback, which prepares the spell. End
        // clears this callback.
        _entity.Physics.CallbackGetDest = new BodyPhysics.DeleGetDest(OnMoveEndEventCallback);

    }

    private void OnMoveEndEventCallback()
    {
        _entity.PrepareSkillSpell();
    }
}
