/// <summary>
/// Guild entity that hands itself to GuildInstance after base.Start and tells GuildInstance to end
/// before its own base.End, so static listeners follow the live guild.
/// </summary>
public class Guild : ViSimpleEntity<GuildReceiveProperty>, ViEntity, ViRPCEntity
{
    //---------------------------------------------------
    public string Name
    {
        get { return "Guild"; }
    }

    public void Start()
    {
        base.Start();

        GuildInstance.Start(this);
    }

    public void ClearCallback()
    {
        base.ClearCallback();
    }

    public void End()
    {
        GuildInstance.End();

        base.End();
    }
}
