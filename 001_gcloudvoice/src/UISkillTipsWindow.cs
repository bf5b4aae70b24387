/*
 * Positions the skill tooltip by skill slot and sizes its background to fit the description text.
 */
using UnityEngine;
using Stores;

/// <summary>
/// 技能Hover信息Tips
/// </summary>
public class UISkillTipsWindow : UIBaseWindow
{
    public Transform SkillPanelPos;

    public UISprite TipBG;
    public UILabel SkillName;
    public UILabel SkillCD;
    public UILabel SkillMagicSpend;
    public UILabel SkillDes;

    private Vector3 _skillOnePos = new Vector3(360, -290, 0);
    private Vector3 _skillTwoPos = new Vector3(490, -80, 0);
    private Vector3 _skillThreePos = new Vector3(700, 20, 0);

    /// <summary>
    /// 显示技能Tips
    /// </summary>
    public void ShowSkillTipsInfo(int skillIndex, string skillName, string skillHurtDes, int skillCD, int skillSpend)
    {
        // Only indexes 1 to 3 move the panel; any other index leaves it where it was.
        switch (skillIndex)
        {
            case 1:
                {
                    SkillPanelPos.localPosition = _skillOnePos;
                    break;
                }
            case 2:
                {
                    SkillPanelPos.localPosition = _skillTwoPos;
                    break;
                }
            case 3:
                {
                    SkillPanelPos.localPosition = _skillThreePos;
                    break;
                }
        }

        SkillName.text = skillName;
        SkillCD.text = GameString.FOMAT_SkillCD.Print(skillCD.ToString());
        SkillMagicSpend.text = GameString.FOMAT_SkillSpend.Print(skillSpend.ToString());
        SkillDes.text = skillHurtDes;

        // Background height is 100 plus the description's rendered height; for example, a
        // description 60 units tall gives 160, and the name is then placed at y = 125. The name's
        // z position is set to 0.
        TipBG.height = 100 + (int)SkillDes.localSize.y;

        Vector3 p = SkillName.transform.localPosition;
        SkillName.transform.localPosition = new Vector3(p.x, TipBG.height - 35);
    }
}
