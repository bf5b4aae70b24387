/*
 * Invite row bound to a UIFriendStruct: stores the id as a ushort in Idx and shows the name.
 */
using UnityEngine;

public class UIInviteMemberItem : UIBaseItemTemplate<UIFriendStruct>
{
    public ushort Idx;
    public UILabel NameLabel;
    public UISprite Icon;

    #region IDataBindItem implementation

    public override void Init(UIFriendStruct data)
    {
        // The cast keeps only the low 16 bits, e.g. id 65537 becomes 1.
        Idx = (ushort)data.Id;
        NameLabel.text = data.Name;
    }

    #endregion


}
