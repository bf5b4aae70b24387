/*
 * Hero showcase screen that lists skins, rotates the hero model by dragging, and fills ability
 * bars and skill rows for a hero. ShowHeroInfo loads the entity and lets SetChangeTypeVasual swap
 * in the shape-shifted entity for the right-hand state, then fills abilities and skills from that
 * possibly swapped record. For SkillState heroes, the right state instead picks the second attack
 * and spell entries, falling back to the first when those are empty. Buttons forward left/right
 * choices, skin picks and purchases to optional delegates.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIHeroShowWindow : UIBaseWindow
{
    public UIDelegate.Dele<uint> OnSkinClickCallback;
    public UIDelegate.Dele<bool> OnViewBtnCallback;
    public UIDelegate.Dele OnBuyItemCallback;
    public UIDelegate.Dele<bool> OnChangeStateCallback;

    public UIHeroSkinPanel HeroSkinPanel;
   
    public UILabel HeroTryTime;

    public UISprite HeroSignSprite;
    public UILabel HeroSignName;

    public UISlider[] ArraySlider;

    public SkillDesScript[] SkillDesArray;
    
    // 拖拽旋转
    public GameObject DragAvatarCollider;
    public GameObject LeftViewBtn;
    public GameObject RightViewBtn;
    // 变形相关
    public GameObject HeroChangeRoot;
    public UISprite LeftChangeSprite;
    public UISprite RightChangeSprite;
    public UILabel LeftDescLabel;
    public UILabel RightDescLabel;

    public override void Initialize()
    {
        // The drag listener is attached in code so that it receives the drag delta used for
        // rotation.
        UIEventListener.Get(DragAvatarCollider).onDrag = OnDragAvatarMsg;

        HeroSkinPanel.Initialize();
        for (int i = 0; i < SkillDesArray.Length; i++)
        {
            SkillDesArray[i].Initialize();
        }
        
        base.Initialize();
    }

    public void InitSkins(List<UIBaseHeroStruct> skinList, uint selectSkinId)
    {
        HeroSkinPanel.Init(skinList);
        HeroSkinPanel.SetSelectSkinState(selectSkinId);
    }

    public void ShowTryHeroTime(string value)
    {
        HeroTryTime.text = value;
    }

    public void OnSkinClickMsg(uint id)
    {	
		// The delegate runs before the selection highlight moves, and the highlight moves even
		// when no delegate is set.
		if (OnSkinClickCallback != null)
		{
			OnSkinClickCallback(id);
		}
		HeroSkinPanel.SetSelectSkinState(id);
    }
    /// <summary>
    /// 点击 选择装备
    /// </summary>
    public void OnEquipSelectBtnMsg()
    {
        ViewControllerManager.ViewHallManager.Open(GUISelectViewType.EquipView);
    }
    /// <summary>
    /// 点击 选择符文
    /// </summary>
    public void OnFuWenSelectBtnMsg()
    {
        ViewControllerManager.ViewHallManager.Open(GUISelectViewType.FuwenView);
    }

    private void OnDragAvatarMsg(GameObject go, Vector2 delta)
    {
        // Dragging one full screen width turns the model 720 degrees, and rightward drags give
        // negative angles: with a width of 1000, delta.x = 10 gives 360 * -20 / 1000 = -7.2.
        GameScene_SelectHero.Instance.RotateAvater(360.0f *(-delta.x * 2)/ Screen.width);
    }

    public void OnLeftViewBtnMsg()
    {
        if (OnViewBtnCallback != null)
        {
            OnViewBtnCallback(true);
        }
    }

    public void OnRightViewBtnMsg()
    {
        if (OnViewBtnCallback != null)
        {
            OnViewBtnCallback(false);
        }
    }

    public void OnBuyItemMsg()
    {
        if (OnBuyItemCallback != null)
        {
            OnBuyItemCallback();
        }

    }

    public void OnChangeStateMsg(GameObject go)
    {
        if (OnChangeStateCallback != null)
        {
            // Only a control named exactly left counts as the left state; any other name sends
            // false.
            OnChangeStateCallback(go.name == "left");
        }
    }

    public void ShowHeroInfo(uint heroID, bool isLeftState)
    {
        EntityStruct heroData = ViSealedDB<EntityStruct>.Data(heroID);
        if (heroData == null)
        {
            return;
        }
        // 变形相关
        SetChangeTypeVasual(ref heroData, isLeftState); 
        // Checked again in case the swap replaced heroData with a null ShapeShiftEntity.
        if (heroData == null)
        {
            return;
        }
        // 能力值
        SetAbility(heroData.EntityInfo.Data);
        // 技能
        SetSkillInfo(heroData, isLeftState);
        
    }

    /// <summary>
    /// Passed by ref so that for ShapeShift heroes in the right state the caller's heroData becomes
    /// the shape-shifted entity; both labels and the on/off sprites are set before that swap.
    /// </summary>
    private void SetChangeTypeVasual(ref EntityStruct heroData, bool isLeftState)
    {
        EntityChangeType changeType = (EntityChangeType)heroData.EntityInfo.Data.HeroChangeInfo.EntityChangeType.Value;
        if (changeType == EntityChangeType.None)
        {
            HeroChangeRoot.SetActive(false);
            
        }
        else
        {
            HeroChangeRoot.SetActive(true);
            SetSpriteState(isLeftState);
            LeftDescLabel.text = heroData.EntityInfo.Data.HeroChangeInfo.Desc1;
            RightDescLabel.text = heroData.EntityInfo.Data.HeroChangeInfo.Desc2;
            if (changeType == EntityChangeType.ShapeShift && !isLeftState)
            {
                
                heroData = heroData.ShapeShiftEntity;
            }
        }
    }

    private void SetSpriteState(bool isLeft)
    {
        LeftChangeSprite.spriteName = isLeft ? "change_on" : "change_off";
        RightChangeSprite.spriteName = isLeft ? "change_off" : "change_on";
    }

    public void SetViewBtnState(bool left, bool right)
    {
        UIHelp.UpdateObjectVisible(LeftViewBtn, left);
        UIHelp.UpdateObjectVisible(RightViewBtn, right);
    }

    private void SetAbility(EntityInfoStruct heroInfo)
    {
        HeroSignName.text = heroInfo.Name;
        // Fewer than four sliders skip the bars and the hero-type icon, leaving only the name set.
        if (ArraySlider.Length < 4)
        {
            return;
        }
        // 能力值: 每个差异值为 1%
        ArraySlider[0].value = heroInfo.HeroAbility.Viability * 0.01f;
        ArraySlider[1].value = heroInfo.HeroAbility.AttackHurt * 0.01f;
        ArraySlider[2].value = heroInfo.HeroAbility.SkillEffect * 0.01f;
        ArraySlider[3].value = heroInfo.HeroAbility.StartDifficulty * 0.01f; 

        // The first matching type in this order wins, e.g. a mask with both Cast and Shoot bits
        // gives 2; with no match the section stays 1, the same as Melee.
        int mask = heroInfo.LocationAttachMask;
        int sectionID = 1;
        if (ViMask32.HasAny(mask, (int)HeroType.Melee))
        {
            sectionID = 1;

        }
        else if (ViMask32.HasAny(mask, (int)HeroType.Cast))
        {
            sectionID = 2;
        }
        else if (ViMask32.HasAny(mask, (int)HeroType.Shoot))
        {
            sectionID = 3;
        }
        else if (ViMask32.HasAny(mask, (int)HeroType.Tera))
        {
            sectionID = 4;
        }
        else if (ViMask32.HasAny(mask, (int)HeroType.Assist))
        {
            sectionID = 5;
        }
        else if (ViMask32.HasAny(mask, (int)HeroType.Boss))
        {
            sectionID = 6;
        }
        
        
        // The type icon's sprite name is the section number itself, such as 3.
        HeroSignSprite.spriteName = sectionID.ToString();
    }

    private void SetSkillInfo(EntityStruct heroStruct, bool isLeft)
    {
        if (heroStruct == null)
        {
            return;
        }
        AttackStruct attack = GetAttackInfo(heroStruct, isLeft);
        if (attack == null)
        {
            return;
        }
        // Skill row 0 holds the basic attack, and spell slots 0 to 3 fill rows 1 to 4.
        SetSkillIcon(attack.ID, (int)attack.Visual, 0);

        for (int i = 0; i < 4; ++i)
        {
            
            SpellStruct spellData = GetSkillInfo(heroStruct, i, isLeft);
            // Missing or zero-ID spells leave their row as it was.
            if (spellData == null || spellData.ID == 0)
            {
                continue;
            }
			SetSkillIcon(spellData.ID, (int)spellData.Visual, i + 1);
        }
    }

    private SpellStruct GetSkillInfo(EntityStruct heroStruct, int idx, bool isLeft)
    {
        var spells = heroStruct.PersonalSpell.Spells;
        // This returns null when idx is not below the length, so the array lookup stays in range.
        if (spells.Length <= idx)
        {
            return null;
        }
        EntityChangeType changeType = (EntityChangeType)heroStruct.EntityInfo.Data.HeroChangeInfo.EntityChangeType.Value;
        SpellStruct spellStruct = null;
        // For SkillState heroes in the right state the slot's second skill is tried first; a null
        // or zero-ID result falls back to the first.
        if (changeType == EntityChangeType.SkillState && !isLeft)
        {
            spellStruct = (SpellStruct)spells.Array[idx].SkillList.Array[1];
        }
        if (spellStruct == null || spellStruct.ID == 0)
        {
            spellStruct = (SpellStruct)spells.Array[idx].SkillList.Array[0];
        }
        
        return spellStruct;
    }

    private AttackStruct GetAttackInfo(EntityStruct heroStruct, bool isLeft)
    {
        EntityChangeType changeType = (EntityChangeType)heroStruct.EntityInfo.Data.HeroChangeInfo.EntityChangeType.Value;
        AttackStruct attack = null;
        // Same fallback as GetSkillInfo, using the second attack skin for the right state.
        if (changeType == EntityChangeType.SkillState && !isLeft)
        {
            attack = (AttackStruct)heroStruct.AttackSkin.AttackSkins[1].AttackFkey.Array[0];
        }
        if (attack == null || attack.ID == 0)
        {
            attack = (AttackStruct)heroStruct.AttackSkin.AttackSkins[0].AttackFkey.Array[0];
        }
        return attack;
    }
    /// <summary>
    /// 设置Icon以及技能描述格式化
    /// </summary>
    /// <param name="spellDataID"></param>
    /// <param name="spellVisualID"></param>
    /// <param name="skillIndex"></param>
    void SetSkillIcon(int spellDataID, int spellVisualID, int skillIndex)
	{
        // A visual ID missing from the table leaves the row unchanged.
        VisualSkillStruct visual = ViSealedDB<VisualSkillStruct>.GetData(spellVisualID);
        if (visual == null)
		{
			return;
		}
        string strContent = string.Empty;
        List<float> listDmg = new List<float>();
        List<float> listPro = new List<float>();

        // Hit indices 1 to 3 are queried; only hits reported present add to the damage and
        // proportion lists, so those arrays can be shorter than three.
        for(int hitIndex = 1; hitIndex < 4; ++hitIndex)
        {
            List<float> perhitDmgTypes = new List<float>();
            float proportion = 0f;
            int dmgType = 0;

            bool hasHits = VisualSkillSlotStatics.Instance.GetHitDmgValue(spellDataID, hitIndex, perhitDmgTypes, ref dmgType, ref proportion);
            // Only the first hit's values format the description; when it has none the raw
            // description text is used.
            if (hitIndex == 1)
            {
                if (hasHits)
                {
                    strContent = SkillDesFomat.Instance.GetFomatStrDes(visual.Description, perhitDmgTypes.ToArray(), proportion, (DmgType)dmgType);
                }
                else
                {
                    strContent = visual.Description;
                }
            }
            if (hasHits)
            {
                // The damage types of one hit are summed into a single value, e.g. 30 and 20 give
                // 50.
                float dmgSum = 0f;
                for (int typeIndex = 0; typeIndex < perhitDmgTypes.Count; ++ typeIndex)
                {
                    dmgSum += perhitDmgTypes[typeIndex];
                }
                listDmg.Add(dmgSum);
                listPro.Add(proportion);
            }
        }

        // Indices beyond SkillDesArray are computed but not displayed.
        if (skillIndex < SkillDesArray.Length)
        {
            SkillDesArray[skillIndex].SetSkill(visual.Icon,
                                               visual.Name,
                                               strContent,
                                               listDmg.ToArray(),
                                               listPro.ToArray());
        }
	}
   
}
