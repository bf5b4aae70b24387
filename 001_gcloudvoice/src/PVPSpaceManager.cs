/// <summary>
/// PVP space manager entity that registers with PVPSpaceManagerInstance after base.Start and
/// unregisters before base.End, so static code can reach the live manager and its events.
/// </summary>
public class PVPSpaceManager : ViSimpleEntity<PVPSpaceManagerReceiveProperty>, ViEntity, ViRPCEntity
{
    //---------------------------------------------------
    public string Name
    {
        get { return "PVPSpaceManager"; }
    }

    public void Start()
    {
        base.Start();

        PVPSpaceManagerInstance.Start(this);
    }

    public void ClearCallback()
    {
        base.ClearCallback();
    }

    public void End()
    {
        PVPSpaceManagerInstance.End();
        base.End();
    }
}
