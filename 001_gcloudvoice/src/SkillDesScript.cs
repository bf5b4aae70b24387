/*
 * Shows one skill's icon, name and description, with a detail grid visible only while the icon is
 * held. SetSkill also fills per-level damage and multiplier labels, and hides that section when
 * there is no damage data.
 */
using UnityEngine;

/// <summary>
/// 技能详细 单个技能空间
/// </summary>
public class SkillDesScript :UIBaseItem
{
    public UISprite SkillIcon;
    public UILabel SkillName;
    public UILabel SkillDes;
    public GameObject SkillGrid;
    public GameObject LevelDesRoot;
    public UILabel[] SkillDmg;
    public UILabel[] Multiple;
  
    #region IItemRenderer implementation    
    public override void Initialize()
    {
        // Hidden until the icon is pressed; OnPressShowSkillInfo shows the grid on press and hides
        // it on release.
        UIHelp.UpdateObjectVisible(SkillGrid, false);
        UIEventListener.Get(SkillIcon.gameObject).onPress = OnPressShowSkillInfo;
    }

    #endregion

    private void OnPressShowSkillInfo(GameObject go, bool isPress)
    {
        UIHelp.UpdateObjectVisible(SkillGrid, isPress);
    }

    public void SetSkill(string skillIconName, string skillName, string skillDes,float[] skillDmg,float[] multiple)
    {
        SkillIcon.spriteName = skillIconName;
        SkillName.text = skillName;
        SkillDes.text = skillDes;
        // Null or empty damage hides the level section and returns before multiple is read.
        if (skillDmg == null || skillDmg.Length == 0)
        {
            LevelDesRoot.SetActive(false);
            return;
        }
        LevelDesRoot.SetActive(true);
        // Only as many labels as both arrays allow are written; extra labels keep their previous
        // text.
        for (int i = 0; i < SkillDmg.Length && i < skillDmg.Length; i++)
        {
            SkillDmg[i].text = skillDmg[i].ToString();
        }
        // multiple must be non-null here; each entry is shown as a percentage, e.g. 1.5 becomes
        // "150%".
        for (int i = 0; i < Multiple.Length && i < multiple.Length; i++)
        {
            Multiple[i].text = (multiple[i] * 100).ToString() + '%';
        }
    }
}
