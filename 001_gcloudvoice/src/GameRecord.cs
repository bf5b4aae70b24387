/// <summary>
/// Client-side record entity that holds the most recently started instance in the static Instance
/// field from Start until PreEnd. ClearCallback clears and detaches its update reference node
/// before the base cleanup runs. Its role-name, create-result, indulge-warning and login-content
/// handlers accept their arguments and do nothing with them.
/// </summary>
public class GameRecord : ViSimpleEntity<GameRecordReceiveProperty>, ViEntity, ViRPCEntity
{
    public static GameRecord Instance;

    private ViRefNode2<ViEntity> _attachUpdate = new ViRefNode2<ViEntity>();

    //---------------------------------------------------
    public string Name
    {
        get { return "GameRecord"; }
    }

    public void Start()
    {
        base.Start();
        Instance = this;
    }

    public void ClearCallback()
    {
        _attachUpdate.Data = null;
        _attachUpdate.Detach();

        base.ClearCallback();
    }

    public void PreEnd()
    {
        Instance = null;
        base.PreEnd();
    }

    public void End()
    {
        base.End();
    }

    public void AftEnd()
    {
        base.AftEnd();
    }

    public void OnRoleName(string name)
    {

    }

    public void OnCreateResult(byte result)
    {

    }
    public void OnIndulgeWarning(int reserveTime)
    {

    }
    public void UpdateLoginContent(string Content)
    {

    }

}
