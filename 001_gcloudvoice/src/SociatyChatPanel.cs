/*
 * Wraps a ChatDialogPanel for sociaty chat: Init sets its chat length to 20, GetInput reads the
 * input field, and incoming lines are appended with their sender.
 */
using UnityEngine;

public class SociatyChatPanel : UIBasePanel
{
    public ChatDialogPanel ChatDialog;
    
    public void Init()
    {
        ChatDialog.InitChatLen(20);
    }
    

    public string GetInput()
    {
        return ChatDialog.ChatInput.value;
    }

    public void AddSocityChatMsg(string sender, string text)
    {
        ChatDialog.AddChat(sender, text);
    }
}
