/*
 * Shows a tooltip for one of the local player's skill slots. A caller passes the slot index to
 * SetSkillTips, which stores it and opens the window. Opening runs PrepareWhenOpen, which builds
 * the tip from the slot, its visual data and its damage values, or closes the window when the slot
 * or visual data is missing.
 */
using System.Collections.Generic;

using UnityEngine;

public class SkillTipsViewController : ViewController
{
    #region 窗体特性

    public UISkillTipsWindow WindowScript
    {
        get
        {
            return GetScript<UISkillTipsWindow>();
        }
    }
    #endregion

    public override bool Start()
    {
        LoadProperty.ResourceName = UIResourceName.WIN_SkillTips;
        return base.Start();
    }

    protected override void PrepareWhenOpen()
    {
        base.PrepareWhenOpen();

        ShowSkillTipsSkill();
    }

    public void SetSkillTips(int skillIndex)
    {
        // The index must be stored before Open, because opening reads it to build the tip.
        _currentSkillIndex = skillIndex;
        
        Open();
    }

    private void ShowSkillTipsSkill()
    {
        SkillSlot skillSlot = PlayerController.Instance.Player.GetSlot(_currentSkillIndex);
        if (skillSlot == null)
        {
            Close();
            return;
        }
        VisualSkillStruct visualSkillStruct = ViSealedDB<VisualSkillStruct>.GetData((int)skillSlot.Info.Visual);

        if (visualSkillStruct == null)
        {
            Close();
            return;
        }


        int dmgType = 0;
        List<float> descValueList = new List<float>();
        float ratio = 0.0f;


        int level = skillSlot.Level;
        // A slot at level 0 is looked up as level 1, so it still shows level-1 damage values.
        level = level == 0 ? 1 : level;
        bool isSuccessful = VisualSkillSlotStatics.Instance.GetHitDmgValue(skillSlot.Info.ID, level, descValueList, ref dmgType, ref ratio);

        string des = string.Empty;
        // When no damage values are found, the raw description text is shown without formatting.
        if (isSuccessful)
        {
            GameUnit gameUnit = PlayerController.Instance.Player;
            des = SkillDesFomat.Instance.GetFomatStrDesEx(visualSkillStruct.Description, descValueList.ToArray(), ratio, (DmgType)dmgType, gameUnit);
        }
        else
        {
            des = visualSkillStruct.Description;
        }


        // Cool time and cost pass through ViInt.Convert and are then cast to int for display.
        WindowScript.ShowSkillTipsInfo(_currentSkillIndex, visualSkillStruct.Name, des, (int)ViInt.Convert(skillSlot.GetCoolTime()), (int)ViInt.Convert(skillSlot.GetCostValue()));
    }

    #region member field

    int _currentSkillIndex;
    #endregion
}
