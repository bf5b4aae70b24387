/*
 * Compact chat window that appends chat lines and passes the typed text to a send callback.
 */
using UnityEngine;

public class UIMiniChatWindow : UIBaseWindow
{
    public UIDelegate.Dele<string> OnSendMsgBtnClickCallback;
    public ChatDialogPanel MiniChatPanel;

    /// <summary>
    /// Sets the chat length to 20 before the base initialization runs.
    /// </summary>
    public override void Initialize()
    {
        MiniChatPanel.InitChatLen(20);
        base.Initialize();
    }

    public void AddChat(string playerName   , string text)
    {
        MiniChatPanel.AddChat(playerName, text);
    }

    /// <summary>
    /// Passes the raw input value on; the input field is not cleared here.
    /// </summary>
    public void OnSendMsgBtnClickMsg()
    {
      if (OnSendMsgBtnClickCallback != null)
        {
          OnSendMsgBtnClickCallback( MiniChatPanel.ChatInput.value );
        }
    }


}
