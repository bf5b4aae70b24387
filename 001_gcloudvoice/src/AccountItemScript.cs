/*
 * Fills one row of the game-result list from a GameAccountStruct. Init copies hero, level, gold
 * and name, formats the KDA text, maps item ids to icons, then applies the self, MVP and damage
 * display. Callers then switch each row between its two button states with SetAddFriendState, and
 * between its fight-data and damage views with SetFightDateState. Init records IsSelf and
 * SetAddFriendState reads it, so Init must run first for the player's own row to keep its buttons
 * hidden.
 */
using UnityEngine;
using System.Text;

public class AccountItemScript : UIBaseItemTemplate<GameAccountStruct>
{

    public int Idx = 0;
    public bool IsSelf = false;

    // 基础信息
    public UISprite BG;
    public UISprite HeroIcon;
    public UILabel Level;
    public UISprite ScoreIcon;
    public UILabel Score;
    public UILabel PlayerName;
    public GameObject AddFriendBtn;
    public GameObject ReportBtn;

    // 详细数据
    public GameObject FightDataRoot;
    public UILabel KDA;
    public UILabel Gold;
    public UISprite[] ItemArray;

    // 伤害情况
    public GameObject HurtDataRoot;
    public UILabel[] HurtValue;
    public UISlider[] HurtSlider;

    public override void Init(GameAccountStruct data)
    {
        Idx = data.Idx;
        PlayerGameResultMemberProperty property = data.property;
        HeroIcon.spriteName = property.Hero.ToString();
        Level.text = property.Level.ToString();
        Gold.text = property.Money.ToString();
        PlayerName.text = property.Name;

        UpdateKDA(property.KillCount, property.DeadCount, property.AssistCount);

        {
            PlayerSpaceItemArrayProperty arrProperty = property.ItemList;
            UpdateItemList(ref arrProperty);
        }

        // 设置自己显示
        SetSelfState(data.IsSelf);

        // 设置MVP显示
        SetMvpState(data.IsMvp);

        // 伤害情况
        SetHurt(data);
    }

    /// <summary>
    /// Joins the three counts with slashes, e.g. 5 kills, 2 deaths and 7 assists give "5/2/7".
    /// </summary>
    void UpdateKDA(int KillCount, int DieCount, int AssistantCount)
    {
        StringBuilder sBuild = new StringBuilder();
        sBuild.Append(KillCount);
        sBuild.Append('/');
        sBuild.Append(DieCount);
        sBuild.Append('/');
        sBuild.Append(AssistantCount);

        KDA.text = sBuild.ToString();
    }

    void UpdateItemList(ref PlayerSpaceItemArrayProperty data)
    {
        // Stops at the shorter of the item data and the ItemArray slots, so extra items are
        // dropped and extra slots keep their current sprite. An id with no SpaceItemStruct entry
        // also leaves its slot unchanged.
        for (int i = 0; i < data.GetLength() && i < ItemArray.Length; i++)
        {
            SpaceItemStruct itemStruct = ViSealedDB<SpaceItemStruct>.GetData(data[i].Value);
            if (itemStruct != null)
            {
                ItemArray[i].spriteName = itemStruct.Icon2D;
            }
        }
    }

    void SetSelfState(bool isSelf)
    {
        IsSelf = isSelf;

        // Only the player's own row shows the background. For other rows the buttons are left as
        // they are here, and SetAddFriendState decides them.
        BG.enabled = isSelf;

        if (isSelf)
        {
            UIHelp.UpdateObjectVisible(AddFriendBtn, false);
            UIHelp.UpdateObjectVisible(ReportBtn, false);
        }
    }

    void SetMvpState(bool mvp)
    {
        if (mvp)
        {
            ScoreIcon.spriteName = "MVP_1";
        }
        else
        {
            ScoreIcon.spriteName = "MVP_2"; 
        }
    }

    void SetHurt(GameAccountStruct data)
    {
        // Needs three labels and three sliders, for Dmg, HeroDmg and HeroDmged; with fewer,
        // nothing in the damage view is set.
        if (HurtValue.Length < 3 || HurtSlider.Length < 3)
        {
            return;
        }
        HurtValue[0].text = data.property.Dmg.ToString();
        // Each slider is the player's share of the faction total, e.g. Dmg 3000 of AllDmg 12000
        // gives 0.25.
        HurtSlider[0].value = (float)(((double)data.property.Dmg) / ((double)data.FactionResult.AllDmg));
        HurtValue[1].text = data.property.HeroDmg.ToString();
        HurtSlider[1].value = (float)(((double)data.property.HeroDmg) / ((double)data.FactionResult.AllHeroDmg));
        HurtValue[2].text = data.property.HeroDmged.ToString();
        HurtSlider[2].value = (float)(((double)data.property.HeroDmged) / ((double)data.FactionResult.AllHeroDmged));
    }

    public void SetAddFriendState(bool isOpen)
    {
        // The player's own row keeps both buttons hidden, as set in SetSelfState.
        if (IsSelf)
        {
            return;
        }

        // Other rows show exactly one of the two buttons.
        UIHelp.UpdateObjectVisible(AddFriendBtn, isOpen);
        UIHelp.UpdateObjectVisible(ReportBtn, !isOpen);
    }

    public void SetFightDateState(bool isOpen)
    {
        // The fight-data root and the damage root are shown one at a time.
        UIHelp.UpdateObjectVisible(FightDataRoot, isOpen);
        UIHelp.UpdateObjectVisible(HurtDataRoot, !isOpen);
    }
}
