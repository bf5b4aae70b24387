/*
 * Shows one sociaty's details from a UISociatyItemStruct: text fields are copied across, the
 * member count appears as current/max, and the approval label is picked by IsApprove.
 */
using UnityEngine;

public class SociatyInfoPanel : UIBasePanel
{
    public UISprite Logo;
    public UILabel SoiactyTip;
    public UILabel InviteLevel;
    public UILabel SociatyName;
    public UILabel JoinLevel;
    public UILabel RankLabel;
    public UILabel PeopleCount;
    public UILabel ApproveLabel;
    public UILabel RewardLabel;
    
    public void Init(UISociatyItemStruct data)
    {
        SoiactyTip.text = data.Tip;
        InviteLevel.text = data.JoinLevel;
        Logo.spriteName = data.Logo;
        SociatyName.text = data.Name;
        RankLabel.text = data.Rank;
        JoinLevel.text = data.JoinLevel;
        // For example, 12 members with a maximum of 30 shows "12/30".
        PeopleCount.text = string.Format("{0}/{1}", data.MemberCount, data.MaxMemberCount);

        if (data.IsApprove)
        {
            ApproveLabel.text = "需审批";
        }
        else
        {
            ApproveLabel.text = "无审批";
        }

        RewardLabel.text = data.Welfare;
    }
    
}
