/// <summary>
/// Ghost is a GameUnit whose OnDeath does nothing, so base death handling never runs. GhostPlayer
/// adds nothing to GameUnit.
/// </summary>
public class Ghost : GameUnit
{
    public Ghost()
    {
    }

    public override void OnEnterSpace(ViSpace space)
    {
        base.OnEnterSpace(space);
    }

    public override void OnLeaveSpace(ViSpace space)
    {
        base.OnLeaveSpace(space);
    }

    public override void OnDeath()
    {
    }
}


public class GhostPlayer : GameUnit
{
    public GhostPlayer()
    {
    }
}
