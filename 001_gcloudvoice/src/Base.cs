/// <summary>
/// Faction base unit: it idles when its attack state changes, and its death ends the match, with
/// faction 2 winning if this base belongs to faction 1 and faction 1 winning otherwise.
/// </summary>
class Base : GameUnit
{
    public Base()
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

    public override void OnChangeAttackState()
    {
        Idle();
    }

    public override void OnEnterDeathState()
    {
        int winFaction = 1;
        if (Faction == 1)
        {
            winFaction = 2;
        }
        else
        {
            winFaction = 1;
        }
        SpaceControllor.CurrentSpace.OnLogicEnd(winFaction); 
    }
}
