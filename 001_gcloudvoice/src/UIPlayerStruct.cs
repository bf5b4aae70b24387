/*
 * Row data for one player slot in the play-game window, built either from the local player's own
 * property or from a party member entry.
 */
using Com;
public class UIPlayerStruct
{
    public int Idx;
    public bool IsSelf = false;
    public bool IsMaster = false;
    public int Level;
    public int Rank;
    public int Icon;
    public string Name;    
    public string SociatyName;
    public  UIPlayerStruct(int idx, ref PlayerReceiveProperty data)
    {
        // This form ignores idx and always marks the entry as slot 0, self and leader.
        Idx = 0;
        IsSelf = true;
        IsMaster = true;
        Level = (int)data.Level;
        Rank = 1;
        Icon = (int)data.Icon;
        Name = (string)data.NameAlias;
    }
    public UIPlayerStruct(int idx, ref PartyMemberProperty data)
	{
        Idx = idx;
        Name = data.Identification.NameAlias;
        Rank = 1;
        Level = data.Level;
        Icon = (int)data.Icon;
        // Reads the leader from PartyMatch.Instance, so this form is only usable while a party
        // exists.
        IsMaster = ((PartyInterfaceReceiveProperty)PartyMatch.Instance.Property).Leader.ID == data.Identification.ID;
        IsSelf = data.Identification.ID == Player.Instance.ID;
	}
}
