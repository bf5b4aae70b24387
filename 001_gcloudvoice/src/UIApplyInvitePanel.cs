/// <summary>
/// List panel binding UIFriendStruct data to UIInviteMemberItem rows, adding nothing to its base.
/// </summary>
public class UIApplyInvitePanel : UIBaseItemListPanel<UIFriendStruct, UIInviteMemberItem>
{
	
}
