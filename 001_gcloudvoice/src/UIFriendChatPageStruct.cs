/*
 * Chat view models: each UIChatContent records speaker name, current timer time, text and, for a
 * speaker found in the friend list, that friend's icon. UIChatRecord keeps one conversation's
 * messages with an unread count.
 */
using System.Collections.Generic;

public class UIChatContent
{
    public bool IsSelf;
    public string Name;
    public long ChatTime;
    public string Content;
    public string Icon;
    public UIChatContent(ref PlayerIdentificationProperty sayer, string content, bool isToSelf)
    {
        IsSelf = isToSelf;
        // When the flag is set, the local player's alias is used instead of the sayer's.
        if (IsSelf)
        {
            Name = Player.Instance.Property.NameAlias;
        }
        else
        {
            Name = sayer.NameAlias;
        }

        ChatTime = AppTimer.Instance.Time;
        Content = content;

        ReceiveDataFriendProperty node = null;
        // Icon stays null when the sayer's ID is not in the friend list.
        if (PlayerFriendList.Instance.Property.FriendPropertyList.TryGetValue(sayer.ID, out node))
        {
            Icon = node.Icon.Value.ToString();
        }
    }
}

public class UIChatRecord
{
    public List<UIChatContent> Contents;
    public int UnReadCount;

    public UIChatRecord(List<UIChatContent> contents)
    {
        Contents = contents;
        // Every initial message counts as unread; Add raises the count and ResetUnReadCount clears
        // it.
        UnReadCount = contents.Count;
    }

    public void ResetUnReadCount()
    {
        UnReadCount = 0;
    }

    public void Add(UIChatContent content)
    {
        Contents.Add(content);
        UnReadCount++;
    }
}
