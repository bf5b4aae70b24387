/*
 * Fills the hero info window for the local player's unit when it opens: a property page, the basic
 * attack and the skills in slots 0 to 3. Each part reads the unit, looks up display data in the
 * sealed tables and hands formatted strings to the window script. Attack and skill descriptions
 * are built the same way: damage values for the slot's level are fetched and formatted into the
 * description, with the raw description as the fallback.
 */
using System;
using System.Collections.Generic;

public class HeroInfoViewController : ViewController
{
    /// <summary>
    /// 获取UIScript
    /// </summary>
    public UIHeroInfoWindow WindowScript {  get { return GetScript<UIHeroInfoWindow>(); } }

    public override bool Start()
    {
        LoadProperty.ResourceName = UIResourceName.WIN_HeroInfo;
        return base.Start();
    }

    protected override void PrepareWhenOpen()
    {
        base.PrepareWhenOpen();
        // Each Show call is independent; one that returns early leaves only its own part of the
        // window unfilled.
        ShowPropertys();
        ShowAttack();
        ShowSkill(0);
        ShowSkill(1);
        ShowSkill(2);
        ShowSkill(3);
    }

    /// <summary>
    /// 显示属性
    /// </summary>
    void ShowPropertys()
    {
        GameUnit unit = PlayerController.Instance.Player;
        AvatarStruct avatar = ViSealedDB<AvatarStruct>.GetData(unit.Info.ID);

        string icon = avatar.SkinIcon;
        string name = unit.Info.Name;
        string strategy = unit.Info.EntityInfo.Data.HeroTips;

        // Eighteen slots are passed by position to InitPropertys; each holds a localized format
        // string filled with one property value.
        string[] pps = new string[18];
        EntityProperty property = unit.Property;
        pps[0] = GameString.FOMAT_PhysicsAttack.Print(property.PhysicsAttack.ToString());
        pps[1] = GameString.FOMAT_MagicAttack.Print(property.MagicAttack.ToString());
        pps[2] = GameString.FOMAT_MaxHP.Print(property.MaxHP.ToString());
        pps[3] = GameString.FOMAT_MaxMP.Print(property.MaxMP.ToString());

        pps[4] = GameString.FOMAT_PhysicsDef.Print(property.PhysicsDef.ToString());
        pps[5] = GameString.FOMAT_MagicDef.Print(property.MagicDef.ToString());
        pps[6] = GameString.FOMAT_PhysicsAttackSpeed.Print(property.PhysicsAttackSpeed.ToString());
        pps[7] = GameString.FOMAT_PhysicsAttackSpeed.Print(property.PhysicsAttackSpeed.ToString());

        pps[8] = GameString.FOMAT_PhysicsCritPerc.Print(property.PhysicsCritPerc.ToString());
        pps[9] = GameString.FOMAT_MoveSpeed.Print(property.MoveSpeed.ToString());
        pps[10] = GameString.FOMAT_HPRecoverPerc.Print(property.HPRecoverPerc.ToString());
        pps[11] = GameString.FOMAT_MPRecoverPerc.Print(property.MPRecoverPerc.ToString());

        pps[12] = GameString.FOMAT_PhysicsPenetrate.Print(property.PhysicsPenetrate.ToString());
        pps[13] = GameString.FOMAT_MagicPenetrate.Print(property.MagicPenetrate.ToString());
        pps[14] = GameString.FOMAT_PhysicsVampire.Print(property.PhysicsVampire.ToString());
        pps[15] = GameString.FOMAT_MagicVampire.Print(property.MagicVampire.ToString());

        pps[16] = GameString.FOMAT_PhysicsAttackDist.Print(property.PhysicsAttackDist.ToString());
        pps[17] = GameString.FOMAT_PhysicsAttackDist.Print(property.PhysicsAttackDist.ToString());
        WindowScript.InitPropertys(icon, name, strategy, pps);
    }

    /// <summary>
    /// 显示攻击技能
    /// </summary>
    void ShowAttack()
    {
        GameUnit unit = PlayerController.Instance.Player;
        if (unit == null)
        {
            return;
        }
        // Takes the first attack entry of the first attack skin; slot 0 is read below only for its
        // level.
        AttackStruct attackStruct = (AttackStruct)unit.Info.AttackSkin.AttackSkins[0].AttackFkey.Array[0];
        if (attackStruct == null)
        {
            return;
        }
        VisualSkillStruct visual = ViSealedDB<VisualSkillStruct>.GetData((int)attackStruct.Visual);
        if (visual == null)
        {
            return;
        }
        SkillSlot slot = unit.GetSlot(0);
        if (slot == null)
        {
            return;
        }
        int dmgType = 0;
        List<float> values = new List<float>();
        float casterValue = 0f;
        int level = slot.Level;
        // A level of 0 is raised to 1, so a skill not yet learned shows level-1 numbers.
        level = (level == 0) ? 1 : level;
        // On success, values, dmgType and casterValue are filled for formatting; on failure the
        // table description is shown as is.
        bool b = VisualSkillSlotStatics.Instance.GetHitDmgValue((int)attackStruct.ID, level, values, ref dmgType, ref casterValue);
        string description = string.Empty;
        if (b)
        {
            description = SkillDesFomat.Instance.GetFomatStrDesEx(visual.Description, values.ToArray(), casterValue, (DmgType)dmgType, unit);
        }
        else
        {
            description = visual.Description;
        }
        WindowScript.ShowAttack(visual.Icon, visual.Name, description);
    }

    /// <summary>
    /// 显示技能
    /// </summary>
    /// <param name="skillIdx"></param>
    void ShowSkill(int skillIdx)
    {
        GameUnit unit = PlayerController.Instance.Player;
        if (unit == null)
        {
            return;
        }
        SkillSlot slot = unit.GetSlot(skillIdx);
        if (slot == null || slot.Info == null)
        {
            return;
        }
        VisualSkillStruct visual = ViSealedDB<VisualSkillStruct>.GetData((int)slot.Info.Visual);
        if (visual == null)
        {
            return;
        }
        int dmgType = 0;
        List<float> values = new List<float>();
        float casterValue = 0f;
        int level = slot.Level;
        // Same level-0 rule as the basic attack, applied per slot.
        level = (level == 0) ? 1 : level;
        bool b = VisualSkillSlotStatics.Instance.GetHitDmgValue(slot.Info.ID, level, values, ref dmgType, ref casterValue);
        string description = string.Empty;
        string icon = visual.Icon;
        if (b)
        {
            description = SkillDesFomat.Instance.GetFomatStrDesEx(visual.Description, values.ToArray(), casterValue, (DmgType)dmgType, unit);
        }
        else
        {
            description = visual.Description;
        }
        // Cooldown goes through ViInt.Convert and is truncated to a whole number before formatting
        // with the seconds suffix.
        int time = (int)ViInt.Convert(slot.GetCoolTime());
        string timeValue = GameString.FOMAT_SkillCD.Print(time.ToString()) + GameString.FOMAT_TimeSecond;
        string spendValue = GameString.FOMAT_SkillSpend.Print(slot.GetCostValue().ToString());
        // Window positions are one higher than slot indices, so slot 0 fills position 1.
        WindowScript.ShowSkill(skillIdx+1, icon, visual.Name, description, timeValue, spendValue);
    }
}
