/*
 * Fills one skill-list row with an icon sprite, a name, a cooldown, a speen text and a
 * description, all passed in as ready strings.
 */
using UnityEngine;

/// <summary>
/// 技能说明 列表 单个技能描述
/// </summary>
public class SkillDesItemScript : MonoBehaviour
{
    public UISprite Icon;
    public UILabel SkillName;
    public UILabel CDLabel;
    public UILabel SpeenLabel;
    public UILabel SkillDes;

    public void Init(string skillIcon, string name, string skillCD, string speen,string des)
    {
        Icon.spriteName = skillIcon;
        SkillName.text = name;
        CDLabel.text = skillCD;
        SpeenLabel.text = speen;
        SkillDes.text = des;
    }
}
