/// <summary>
/// Movement action nodes for the behaviour tree, each acting through the inherited _agent. Most
/// Start nodes first return Running while a spell is active that forbids moving, so the node is
/// retried on a later tick. They then ask the agent to set up a movement mode and return Ended. The
/// follow-up nodes call MoveTo on a position stored in the agent's Date and return Running each
/// tick. AIGoHome drives the return-home sequence, AIMoveAttack moves until it is near the attack
/// random position, and AIMoveToAura heads for the nearest area aura.
/// </summary>
public class AIStartRetreatMove : AIBTActionNode
{
    public AIStartRetreatMove(BTPrecondition precondition = null) : base(precondition)
    {
    }

    protected override BTResult Execute()
    {
        // Waits while a spell that blocks movement is active, so the retreat is not started during
        // that cast.
        if (_agent.Spell.IsSpell() && _agent.Spell.CanMove() == false)
            return BTResult.Running;

        // A retreat already in progress is not restarted.
        if (_agent.Date.state == AIStateMode.RetreatMove)
            return BTResult.Ended;

        _agent.RetreatMove(1000, 2000);
        return BTResult.Ended;
    }
}

public class AIStartLongRetreatMove : AIBTActionNode
{
    public AIStartLongRetreatMove(BTPrecondition precondition = null) : base(precondition)
    {
    }

    protected override BTResult Execute()
    {
        if (_agent.Spell.IsSpell() && _agent.Spell.CanMove() == false)
            return BTResult.Running;

        if (_agent.Date.state == AIStateMode.RetreatMove)
            return BTResult.Ended;

        // Same as AIStartRetreatMove but passes the larger pair 2000 and 3000 to RetreatMove.
        _agent.RetreatMove(2000, 3000);
        return BTResult.Ended;
    }
}

public class AIRetreatMove : AIBTActionNode
{

    public AIRetreatMove(BTPrecondition precondition = null) : base(precondition)
    {
    }

    protected override BTResult Execute()
    {
        // Keeps steering toward the position stored in Date.TargetPosition and never ends on its
        // own.
        _agent.MoveTo(_agent.Date.TargetPosition);
        return BTResult.Running;
    }
}

public class AIStartRandomMove : AIBTActionNode
{
    public AIStartRandomMove(BTPrecondition precondition = null) : base(precondition)
    {
    }

    protected override BTResult Execute()
    {
        if (_agent.Spell.IsSpell() && _agent.Spell.CanMove() == false)
            return BTResult.Running;

        _agent.RandomMove();
        return BTResult.Ended;
    }
}
public class AIRandomMove : AIBTActionNode
{
    public AIRandomMove(BTPrecondition precondition = null) : base(precondition)
    {
    }

    protected override BTResult Execute()
    {
        _agent.MoveTo(_agent.Date.RandomPosition);
        return BTResult.Running;
    }
}

public class AIMoveToPosition : AIBTActionNode
{
    public AIMoveToPosition(BTPrecondition precondition = null) : base(precondition)
    {
    }

    protected override BTResult Execute()
    {
        _agent.MoveTo(_agent.Date.TargetPosition);
        return BTResult.Running;
    }
}
public class AIStartRandomMoveInBuilding : AIBTActionNode
{
    public AIStartRandomMoveInBuilding(BTPrecondition precondition = null) : base(precondition)
    {
    }

    protected override BTResult Execute()
    {
        if (_agent.Spell.IsSpell() && _agent.Spell.CanMove() == false)
            return BTResult.Running;

        _agent.RandomMoveInBuilding();
        return BTResult.Ended;
    }
}

public class AIStartLeaveBuilding : AIBTActionNode
{
    public AIStartLeaveBuilding(BTPrecondition precondition = null) : base(precondition)
    {
    }

    protected override BTResult Execute()
    {
        if (_agent.Spell.IsSpell() && _agent.Spell.CanMove() == false)
            return BTResult.Running;

        // With no enemy building to leave, the agent switches to Wait mode instead.
        if (_agent.AreaInfo.enemyBuilding == null)
        {
            _agent.ChangeAIState(AIStateMode.Wait);
            return BTResult.Ended;
        }

        _agent.LeaveBuinding();
        return BTResult.Ended;

    }
}
public class AILeaveBuilding : AIBTActionNode
{
    public AILeaveBuilding(BTPrecondition precondition = null) : base(precondition)
    {
    }

    protected override BTResult Execute()
    {
        // Drops to Wait if the enemy building disappears while the agent is moving away.
        if (_agent.AreaInfo.enemyBuilding == null)
        {
            _agent.ChangeAIState(AIStateMode.Wait);
            return BTResult.Ended;
        }
        _agent.MoveTo(_agent.Date.TargetPosition);
        return BTResult.Running;
    }
}
public class AIBackMove : AIBTActionNode
{
    public AIBackMove(BTPrecondition precondition = null) : base(precondition)
    {
    }

    protected override BTResult Execute()
    {
        _agent.BackMove();
        return BTResult.Running;
    }
}

public class AIMoveToTarget : AIBTActionNode
{
    public AIMoveToTarget(BTPrecondition precondition = null) : base(precondition)
    {
    }

    protected override BTResult Execute()
    {
        _agent.MoveToTarget();
        return BTResult.Ended;
    }
}

public class AIGoHome : AIBTActionNode
{
    ViFactor _rate = new ViFactor(95, 100);
    public AIGoHome(BTPrecondition precondition = null) : base(precondition)
    {
    }

    public override void Activate(GameUnitAgent data)
    {
        base.Activate(data);
    }

    protected override BTResult Execute()
    {

        // Already near home, so the agent goes straight to Wait by writing Date.state.
        if (_agent.IsNearHome())
        {
            _agent.Date.state = AIStateMode.Wait;
            return BTResult.Ended;
        }

        if (_agent.Date.state == AIStateMode.GoHome)
        {
            // Stops going home once both HP and MP reach the 95/100 factor.
            if (_agent.HPPercent >= _rate && _agent.MPPercent >= _rate)
            {
                _agent.ChangeAIState(AIStateMode.Wait);
                return BTResult.Ended;
            }

            if (_agent.IsNearHome() == true)
            {
                _agent.ChangeAIState(AIStateMode.Wait);
                return BTResult.Ended;
            }

            // While a spell is casting and no enemy is near, it waits for the cast to finish.
            if (_agent.Spell.IsSpellCasting() && _agent.HasEnemy() == false)
            {
                return BTResult.Running;
            }

            if (_agent.IsState(GameUnitState.MOVING))
            {
                // While moving, once within IsNearTargetPosition(1000) with no enemy near, it
                // stops and casts the go-home spell. Otherwise it keeps moving.
                if (_agent.IsNearTargetPosition(1000) && _agent.HasEnemy() == false)
                {
                    _agent.Hold();
                    _agent.Spell.UseGoHomeSpell();
                    return BTResult.Ended;

                }
                else
                {
                    return BTResult.Running;
                }
            }

        }

        // Reached when not yet in GoHome mode or when not moving; asks the agent to start or
        // restart going home.
        _agent.GoHome();
        return BTResult.Ended;

    }
}

public class AIMoveAttack : AIBTActionNode
{
    public AIMoveAttack(BTPrecondition precondition = null) : base(precondition)
    {
    }

    public override void Activate(GameUnitAgent data)
    {
        base.Activate(data);
    }

    protected override BTResult Execute()
    {

        // Within 1000 of the attack random position the agent switches to Wait. Otherwise it keeps
        // moving there and stays Running.
        if (_agent.IsNearAttackRandomPosition(1000))
        {
            _agent.ChangeAIState(AIStateMode.Wait);
            return BTResult.Ended;
        }
        _agent.MoveToAttackRandom();

        return BTResult.Running;
    }
}

public class AIMoveToAura : AIBTActionNode
{
    public AIMoveToAura(BTPrecondition precondition = null) : base(precondition)
    {
    }

    protected override BTResult Execute()
    {
        long minvauleRate = long.MaxValue;
        AreaAura minvalueAura = null;

        // Scans every aura and keeps the one with the smallest ViMath2D.Length2 to the agent. The
        // strict less-than keeps the earlier aura on ties.
        for (int i = 0; i < _agent.AreaInfo.AreaAuraList.Count; i++)
        {
            AreaAura auar = _agent.AreaInfo.AreaAuraList[i];
            long length = ViMath2D.Length2(auar.Position, _agent.Self.Position);
            if (length < minvauleRate)
            {
                minvauleRate = length;
                minvalueAura = auar;
            }

        }

        // Stores the chosen aura's position as the target so later MoveTo-based nodes reuse it.
        _agent.Date.TargetPosition = minvalueAura.Position;

        _agent.MoveTo(_agent.Date.TargetPosition);
        return BTResult.Ended;

    }
}
