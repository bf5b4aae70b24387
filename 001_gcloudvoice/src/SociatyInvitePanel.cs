/*
 * Invite list. Initialize prepares the red dot. InitSociatyMember adds one invite row per entry,
 * re-lays out the grid and springs the grid's parent back to zero.
 */
using System.Collections.Generic;
using UnityEngine;

public class SociatyInvitePanel : UIBasePanel
{
    public UIRedDot InviteRedDot;

    public GameObject InviteFriendTemplate;

    public UIGrid InviteGrid;

    public override void Initialize()
    {
        InviteRedDot.Initialize();
    }

    public void InitSociatyMember(List<UISociatyMemberStruct> inviterList)
    {
        for (int i = 0; i < inviterList.Count; i++)
        {
            // Rows are appended; each entry is copied to a local so it can be passed by ref.
            GameObject member = UnityAssisstant.InstantiateAsChild(InviteFriendTemplate, InviteGrid.transform);
            SociatyMemberScript script = member.GetComponent<SociatyMemberScript>();
            UISociatyMemberStruct data = inviterList[i];
            script.InitInviter(ref data);
        }
        InviteGrid.repositionNow = true;
        Transform T_scoll = InviteGrid.transform.parent;
        // The grid's parent must be the object being scrolled; SpringPanel moves it to
        // Vector3.zero with strength 8.
        SpringPanel.Begin(T_scoll.gameObject, Vector3.zero, 8);
    }

}
