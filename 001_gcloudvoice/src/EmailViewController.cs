/*
 * Shows the player's mailbox and keeps it current: on open it fills the window from the mail list
 * and attaches a callback that refills it on each change, and on close it ends that callback.
 * Delete and read events send requests with the mail index; reading also opens a reward box
 * listing the mail's nonzero attachments, and confirming it asks to receive the mail.
 */
using System;
using System.Collections.Generic;

public class EmailViewController : ViewController
{
    public UIEmailWindow WindowScript
    {
        get
        {
            return GetScript<UIEmailWindow>();
        }
    }

    public override bool Start()
    {
        LoadProperty.ResourceName = UIResourceName.WIN_Email;
        return base.Start();
    }
    /// <summary>
    /// Handle for the mail list subscription; End() in PrepareForClose is the counterpart of the
    /// Attach made on open.
    /// </summary>
    private VisualAsynCallback<ViReceiveDataNode, object> _mailListCallback = new VisualAsynCallback<ViReceiveDataNode, object>();
    protected override void PrepareWhenOpen()
    {
        base.PrepareWhenOpen();
        this.UpdateMailList();
        PlayerMailbox.Instance.Property.MailList.CallbackList.Attach(_mailListCallback, this._OnMailListUpdated);
    }
    protected override void PrepareForClose()
    {
        base.PrepareForClose();
        this._mailListCallback.End();
    }
    protected override void RegisterEventCallback()
    {
        base.RegisterEventCallback();
        WindowScript.OnDeleteCallback += _OnDeleteCallback;
        WindowScript.OnReadCallback += _OnReadCallback;
    }
    protected override void UnregisterAllCallback()
    {
        base.UnregisterAllCallback();
        WindowScript.OnDeleteCallback -= _OnDeleteCallback;
        WindowScript.OnReadCallback -= _OnReadCallback;
    }
    private void _OnMailListUpdated(uint eventID, ViReceiveDataNode node, object oldValue)
    {
        this.UpdateMailList();
    }
    private void UpdateMailList()
    {
        WindowScript.Init(PlayerMailbox.Instance.Property.MailList);
    }
    private void _OnDeleteCallback(int idx)
    {
        // The window index is sent as a ushort mail index.
        PlayerCenterInvoker.DeleteMail(Player.Instance, (ushort)idx);
    }
    private void _OnReadCallback(int idx)
    {
        PlayerCenterInvoker.ReadMail(Player.Instance, (ushort)idx);
        // The read request is sent first; an index past the list's count then returns without
        // opening the reward box.
        if (idx >= PlayerMailbox.Instance.Property.MailList.Count)
        {
            return;
        }
        MailProperty mail = (MailProperty)PlayerMailbox.Instance.Property.MailList.Array[idx].Property;
        List<ItemCountProperty> rewards = new List<ItemCountProperty>();
        for (int i = 0; i < mail.AttachmentItems.GetLength(); ++i)
        {
            ItemCountProperty item = mail.AttachmentItems[i];
            // Attachment slots with a count of zero are left out of the reward list.
            if (item.Count > 0)
            {
                rewards.Add(item);
            }
        }
        ViewControllerManager.ViewHallManager.OpenRewardBox(mail.Title, mail.Content, rewards, Callback.Make<int>(OnReceiveItemsCallback, idx));
    }
    private void OnReceiveItemsCallback(int idx)
    {
        PlayerCenterInvoker.ReceiveMail(Player.Instance, (ushort)idx);
    }
}
