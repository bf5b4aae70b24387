/// <summary>
/// Friend list entry built either from friend data, using the note as the name when it is not null
/// or empty, or from an invitation, which sets only ID and name.
/// </summary>
public class UIFriendStruct
{
    public ulong Id;
    public int Icon;
    public string Name;
    public int Level;
    public FriendState State;

    public UIFriendStruct(ulong ID, ref ReceiveDataFriendProperty data)
    {
        Id = ID;
        Icon = (int)data.Icon;
        if (string.IsNullOrEmpty(data.Note))
        {
            Name = data.NameAlias;
        }
        else
        {
            Name = data.Note;
        }
        State = (FriendState)data.State.Value;
    }

    public UIFriendStruct(ulong Idx, ref FriendInvitorProperty data)
    {
        Id = Idx;
        Name = data.Identification.NameAlias;
    }
}
