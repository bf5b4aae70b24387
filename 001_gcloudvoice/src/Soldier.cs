/// <summary>
/// A GameUnit that joins collision and starts patrolling when it enters a space, clears its patrol
/// position on leaving, patrols again when it goes idle away from a known patrol point, and is
/// deallocated by a timer after death.
/// </summary>
public class Soldier : GameUnit
{

    public Soldier()
    {
    }

    public override void OnEnterSpace(ViSpace space)
    {
        base.OnEnterSpace(space);

        AddToCollideSystem();

        Patrol();
    }
    public override void OnLeaveSpace(ViSpace space)
    {
        base.OnLeaveSpace(space);
        ClearPatrolPosition();
    }

    public override void OnEnterIdleState()
    {
        ViInt3 position = new ViInt3();
        if (GetPatrolPosition(ref position))
        {
            if (this.Position != position)
                Patrol();
        }
    }

    public override void OnEnterDeathState()
    {
        // 3000 is the delay handed to the logic timer before OnDestroyEntity runs.
        int time = 3000;
        LogicTimer.Instance.SetTime(DestroyTimeNode, time, OnDestroyEntity);
    }

    void OnDestroyEntity(ViTimeNodeInterface node)
    {
        NPCBirthObjectMaker.DeAlloc(this.EntityControllor);
    }
}
