/// <summary>
/// Record entity of the game server; it has no client methods and keeps a static Instance between
/// Start and PreEnd.
/// </summary>
public class CellRecord : ViSimpleEntity<CellRecordReceiveProperty>, ViEntity, ViRPCEntity
{
    public static CellRecord Instance;

    public string Name
    {
        get { return "CellRecord"; }
    }

    public void Start()
    {
        base.Start();
        Instance = this;
    }

    public void PreEnd()
    {
        Instance = null;
        base.PreEnd();
    }
}
