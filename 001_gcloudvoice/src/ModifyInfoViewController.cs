/*
 * Runs one dialog with four edit modes: player icon, add friend, logo pick and name. Show stores
 * the mode and an optional logo delegate before Open, because PrepareWhenOpen builds the window
 * from the stored mode and resets the chosen icon. Icon clicks and logo clicks only record the
 * clicked string. The apply button then acts on that string according to the mode and closes the
 * dialog.
 */
using Vi.Assist;

public class ModifyInfoViewController : ViewController
{
    private ModifyType _currentType;
    private UIDelegate.Dele<string> _logoApplyDele;
    /// <summary>
    /// Last clicked icon or logo string; it is emptied on every open, so an earlier choice does not
    /// carry over.
    /// </summary>
    private string _strIcon = string.Empty;

    #region 属性(Property）
    public UIModifyInfoWindow WindowScript
    {
        get { return GetScript<UIModifyInfoWindow>(); }
    }
    #endregion

    #region 方法(Method)
    public override bool Start()
    {
        LoadProperty.ResourceName = UIResourceName.WIN_ModifyIcon;
        return base.Start();
    }

    protected override void PrepareWhenOpen()
    {
        base.PrepareWhenOpen();
        _strIcon = string.Empty;
        WindowScript.Init(_currentType);
    }

    protected override void PrepareForClose()
    {
        base.PrepareForClose();
        // Cleared on close, so the dialog keeps no reference to the caller's delegate afterwards.
        _logoApplyDele = null;
    }
    #endregion

    #region 私有方法-绑定回调(Method-Bind CallBack Event)
    protected override void RegisterEventCallback()
    {
        base.RegisterEventCallback();
        WindowScript.OnPlayerIconClickCallback += _OnPlayerIconClickCallback;
        WindowScript.OnBtnApplyClickCallback += _OnBtnApplyClickCallback;
        // Logo clicks share the icon handler, so both write the same selection field.
        WindowScript.OnLogoClickCallback += _OnPlayerIconClickCallback;
    }

    protected override void UnregisterAllCallback()
    {
        base.UnregisterAllCallback();
        WindowScript.OnPlayerIconClickCallback -= _OnPlayerIconClickCallback;
        WindowScript.OnBtnApplyClickCallback -= _OnBtnApplyClickCallback;
        WindowScript.OnLogoClickCallback -= _OnPlayerIconClickCallback;
    }

    private void _OnPlayerIconClickCallback(string icon)
    {
        _strIcon = icon;
    }

    private void _OnBtnApplyClickCallback()
    {
        switch (_currentType)
        {
            case ModifyType.ModifyName:
                break;
            case ModifyType.ModifyPlayerIcon:
                // With no icon clicked nothing is sent; otherwise the string is parsed as an
                // unsigned 16-bit id from 0 to 65535.
                if (!string.IsNullOrEmpty(_strIcon))
                {
                    ushort icon = ushort.Parse(_strIcon);
                    PlayerCenterInvoker.SetIcon(Player.Instance, icon);
                }
                break;
            case ModifyType.AddFriend:
                // The friend name is read straight from the input field at the moment apply is
                // clicked.
                string name = WindowScript.InputFriend.value;
                PlayerCenterInvoker.FriendInvite(Player.Instance, name);
                break;
            case ModifyType.SelectLogo:
                if (_logoApplyDele != null)
                {
                    // The delegate receives the raw selection, which is empty if no logo was
                    // clicked since opening.
                    _logoApplyDele.Invoke(_strIcon);
                }
                break;
        }
        Close();
    }

    public void Show(ModifyType modType, UIDelegate.Dele<string> logoDele = null)
    {
        _currentType = modType;
        _logoApplyDele = logoDele;
        Open();
    }
    #endregion
}
