/// <summary>
/// The account entity, the first one the login server creates for this client (AccountClientExecer
/// in Account.cs routes its calls here). Its arrival opens the create-role window; the Player
/// entity that follows for an account with a role enters the hall, which closes it.
/// </summary>
public class Account : ViSimpleEntity<AccountReceiveProperty>, ViEntity, ViRPCEntity
{
    public static Account Instance;

    public string Name
    {
        get { return "Account"; }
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

    public void OnCreateEntity()
    {
        ViDebuger.Notice("account created");
        ViewControllerManager.ViewLoginManager.OpenCreatePlayer();
    }

    /// <summary>
    /// A random name the server picked (AccountCenterInvoker.RandomName) fills the name input.
    /// </summary>
    public void OnRoleName(string roleName)
    {
        ViewControllerManager.ViewLoginManager.SetRoleName(roleName);
    }

    public void OnCreateResult(byte result)
    {
        if (result != (byte)PlayerCreateResult.SUCCESS)
        {
            ViDebuger.Warning("CreateRole failed: " + (PlayerCreateResult)result);
        }
    }

    public void OnIndulgeWarning(int which)
    {
        ViDebuger.Warning("Account.OnIndulgeWarning(" + which + ")");
    }

    public void UpdateLoginContent(string content)
    {
        ViDebuger.Notice("Account.UpdateLoginContent(" + content + ")");
    }

    public void ContainReserveWord(string callbackSelf, string callbackOther)
    {
        ViDebuger.Warning("the name holds a reserved word: " + callbackSelf + " " + callbackOther);
    }
}
