/*
 * One row in the sociaty list: Init stores the ID and shows the logo, name, rank, member count as
 * current/max and the approval text.
 */
using UnityEngine;

public class SociatyItemScript : MonoBehaviour
{
    public int ID;
    public UISprite Logo;
    public UILabel SociatyName;
    public UILabel RankLabel;
    public UILabel PeopleCount;
    public UILabel ApproveLabel;

    /// <summary>
    /// data is only read here; callers pass a local copy of the list entry.
    /// </summary>
    public void Init(ref UISociatyItemStruct data)
    {
        ID = data.ID;
        Logo.spriteName = data.Logo;
        SociatyName.text = data.Name;
        RankLabel.text = data.Rank;
        PeopleCount.text = string.Format("{0}/{1}", data.MemberCount, data.MaxMemberCount);
        if (data.IsApprove)
        {
            ApproveLabel.text = "需审批";
        }
        else
        {
            ApproveLabel.text = "无审批";
        }
    }
}
