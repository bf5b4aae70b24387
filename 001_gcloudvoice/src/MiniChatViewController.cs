/*
 * Drives the small chat window: each message sent from it is passed through the word filter and
 * then added to the chat list under the local player's alias.
 */
using Vi.Assist;

public class MiniChatViewController : ViewController
{
    #region 属性(Property)
    public UIMiniChatWindow WindowScript
    {
        get { return GetScript<UIMiniChatWindow>(); }
    }
    #endregion

    #region 方法(Method)
    public override bool Start()
    {
        LoadProperty.ResourceName = UIResourceName.WIN_MiniChat;
        return base.Start();
    }
    #endregion

    #region 私有方法-绑定回调事件(Method-Bind Callback Event)
    protected override void RegisterEventCallback()
    {
        base.RegisterEventCallback();
        WindowScript.OnSendMsgBtnClickCallback += _OnSendMsgBtnClickCallback;
    }

    protected override void UnregisterAllCallback()
    {
        base.UnregisterAllCallback();
        WindowScript.OnSendMsgBtnClickCallback -= _OnSendMsgBtnClickCallback;
    }

    private void _OnSendMsgBtnClickCallback(string str)
    {
        // Filtering happens before display, so the window only ever shows the filtered text.
        str = WordFilterInstance.Instance.Filter(str);
        WindowScript.AddChat(Player.Instance.Property.NameAlias, str);
    }
    #endregion
}
