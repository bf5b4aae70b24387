/// <summary>
/// Drives the role-creation window: on open it marks the client robot as inputting a name and
/// clears the name field, and on close it removes that mark. The random button asks the account
/// center for a name, SetRoleName writes a given name into the field, and confirming sends the
/// field's text as the new role's name.
/// </summary>
public class CreatePlayerViewController:ViewController
{
    public UICreatePlayerWindow WindowScript
    {
        get
        {
            return GetScript<UICreatePlayerWindow>();
        }
    }
    public override bool Start()
    {
        LoadProperty.ResourceName = UIResourceName.WIN_CreatePlayer;
        return base.Start();
    }
    protected override void PrepareWhenOpen()
    {
        // Paired with the DelState in PrepareForClose, so the state is added on each open and
        // removed on each close.
        ClientRobotStateManager.AddState(ClientRobotStateManager.State_OnInputName);
        WindowScript.PlayerNameInput.value = string.Empty;
        base.PrepareWhenOpen();
    }
    protected override void PrepareForClose()
    {
        base.PrepareForClose();
        ClientRobotStateManager.DelState(ClientRobotStateManager.State_OnInputName);
    }
    protected override void RegisterEventCallback()
    {
        WindowScript.OnRandomBtnClickCallback += _OnRandomBtnClickCallback;
        WindowScript.OnCreatePlayerCallback += _OnCreatePlayerCallback;
    }
    protected override void UnregisterAllCallback()
    {
        WindowScript.OnRandomBtnClickCallback -= _OnRandomBtnClickCallback;
        WindowScript.OnCreatePlayerCallback -= _OnCreatePlayerCallback;
    }

    /// <summary>
    /// 设置角色名称
    /// </summary>
    public void SetRoleName(string name)
    {
        WindowScript.PlayerNameInput.value = name;
    }

    //随机输入框名字
    private void _OnRandomBtnClickCallback()
    {
        AccountCenterInvoker.RandomName(Account.Instance, (byte)0);
    }
    //输入完成
    private void _OnCreatePlayerCallback()
    {
        CreateRoleProperty property;
        property = new CreateRoleProperty();
        // The field's text is sent as typed; no length or empty check happens here.
        property.NameAlias = WindowScript.PlayerNameInput.value;
        AccountCenterInvoker.CreateRole(Account.Instance, property);
    }
}
