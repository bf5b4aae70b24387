/*
 * Holds two parts. A static helper turns an item's base values into display text, one formatted
 * entry for each recognised property type, scaling the raw integer down before formatting. A slot
 * behaviour draws a shop entry's border lines, name and price labels, owned marker and mask. On
 * the slot, the Have*Line methods mark it as initialised, while SetNoLine or any assignment to
 * IsEditBag hides every line and clears that mark. UpdateHaveState chooses the mask from whether
 * the item is owned and whether it can be bought.
 */
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public static class VisualSpaceItemDesc
{

    /// <summary>
    /// Returns the joined entries and, through len, the number of non-empty values. len also counts
    /// values whose type has no case; those yield an empty string but are still counted, so len can
    /// be larger than the number of entries shown.
    /// </summary>
    public static string GetAttribute(SpaceItemStruct data, ref int len)
    {

        StringBuilder sb = new StringBuilder();
        // len is reset before counting, so the value passed in is ignored.
        len = 0;
        for (int i = 0; i < data.BaseValues.Length; i++)
        {
            ItemValueStruct d = data.BaseValues[i];
            if (!d.IsEmpty())
            {
                len++;
                sb.Append(GetAttributeByItemType(d.Value, d.Type));
            }
        }
        // Each entry is printed with "\n" as its second argument. Removing the last character
        // drops one trailing character, which is a trailing newline when the format ends with that
        // argument. An empty result is returned unchanged.
        if (sb.Length != 0)
            sb = sb.Remove(sb.Length - 1, 1);
        return sb.ToString();
    }

    private static string GetAttributeByItemType(int value, int typeNum)
    {
        int show;
        // The integer is cast to EntityPropertyDef; any number without a case returns an empty
        // string.
        switch ((EntityPropertyDef)typeNum)
        {
            //int only show 3 bit
            #region Int
            case EntityPropertyDef.Energy:
                // Integer division truncates toward zero: 2500 becomes 2, 999 becomes 0 and -1500
                // becomes -1, so fractions never reach the text.
                show = value / 1000;
                return GameString.Fomat_ItemEnergy.Print(show.ToString(), "\n");
            case EntityPropertyDef.MaxEnergy:
                show = value / 1000;
                return GameString.Fomat_ItemMaxEnergy.Print(show.ToString(), "\n");
            case EntityPropertyDef.EnergyRecoverValue:
                show = value / 1000;
                return GameString.Fomat_ItemEnergyRecoverValue.Print(show.ToString(), "\n");
            case EntityPropertyDef.MaxHP2:
                show = value / 1000;
                return GameString.Fomat_ItemMaxHP2.Print(show.ToString(), "\n");
            case EntityPropertyDef.MaxMP2:
                show = value / 1000;
                return GameString.Fomat_ItemMaxMP2.Print(show.ToString(), "\n");
            case EntityPropertyDef.PhysicsAtkSpeed2:
                show = value / 1000;
                return GameString.Fomat_ItemPhysicsAtkSpeed2.Print(show.ToString(), "\n");
            case EntityPropertyDef.PhysicsAtk2:
                show = value / 1000;
                return GameString.Fomat_ItemPhysicsAtk2.Print(show.ToString(), "\n");
            case EntityPropertyDef.MagicAtk2:
                show = value / 1000;
                return GameString.Fomat_ItemMagicAtk2.Print(show.ToString(), "\n");
            case EntityPropertyDef.PhysicsDef2:
                show = value / 1000;
                return GameString.Fomat_ItemPhysicsDef2.Print(show.ToString(), "\n");
            case EntityPropertyDef.MagicDef2:
                show = value / 1000;
                return GameString.Fomat_ItemMagicDef2.Print(show.ToString(), "\n");
            case EntityPropertyDef.PhysicsPenetrate2:
                show = value / 1000;
                return GameString.Fomat_ItemPhysicsPenetrate2.Print(show.ToString(), "\n");
            case EntityPropertyDef.MagicPenetrate2:
                show = value / 1000;
                return GameString.Fomat_ItemMagicPenetrate2.Print(show.ToString(), "\n");
            case EntityPropertyDef.MagicCritPerc:
                show = value / 1000;
                return GameString.Fomat_ItemMagicCritPerc.Print(show.ToString(), "\n");
            case EntityPropertyDef.PhysicsAtkDist:
                show = value / 1000;
                return GameString.Fomat_ItemPhysicsAtkDist.Print(show.ToString(), "\n");
            case EntityPropertyDef.PhysicsAtkProbeDist:
                show = value / 1000;
                return GameString.Fomat_ItemPhysicsAtkProbeDist.Print(show.ToString(), "\n");
            case EntityPropertyDef.PhysicsAtkChaseFleeDist:
                show = value / 1000;
                return GameString.Fomat_ItemPhysicsAtkChaseFleeDist.Print(show.ToString(), "\n");
            case EntityPropertyDef.BodyRadius:
                show = value / 1000;
                return GameString.Fomat_ItemBodyRadius.Print(show.ToString(), "\n");
            case EntityPropertyDef.Exp:
                show = value / 1000;
                return GameString.Fomat_ItemExp.Print(show.ToString(), "\n");
            case EntityPropertyDef.MaxExp:
                show = value / 1000;
                return GameString.Fomat_ItemMaxExp.Print(show.ToString(), "\n");
            case EntityPropertyDef.Gold:
                show = value / 1000;
                return GameString.Fomat_ItemGold.Print(show.ToString(), "\n");
            case EntityPropertyDef.ReviveTime:
                show = value / 1000;
                return GameString.Fomat_ItemReviveTime.Print(show.ToString(), "\n");
            case EntityPropertyDef.HPRecoverValue:
                show = value / 1000;
                return GameString.Fomat_ItemHPRecoverValue.Print(show.ToString(), "\n");
            case EntityPropertyDef.MPRecoverValue:
                show = value / 1000;
                return GameString.Fomat_ItemMPRecoverValue.Print(show.ToString(), "\n");
            case EntityPropertyDef.MonsterExtraDmg:
                show = value / 1000;
                return GameString.Fomat_ItemMonsterExtraDmg.Print(show.ToString(), "\n");
            #endregion
            //perc only show 2 bit
            case EntityPropertyDef.EnergyRecoverPerc:
                // These types divide by 10 instead: 155 shows as 15, and 9 shows as 0.
                show = value / 10;
                return GameString.Fomat_ItemEnergyRecoverPerc.Print(show.ToString(), "\n");
            case EntityPropertyDef.MoveSpeed2:
                show = value / 10;
                return GameString.Fomat_ItemMoveSpeed2.Print(show.ToString(), "\n");
            case EntityPropertyDef.PhysicsAtkSpeedPerc:
                show = value / 10;
                return GameString.Fomat_ItemPhysicsAtkSpeedPerc.Print(show.ToString(), "\n");
            case EntityPropertyDef.PhysicsAtkPerc:
                show = value / 10;
                return GameString.Fomat_ItemPhysicsAtkPerc.Print(show.ToString(), "\n");
            case EntityPropertyDef.MagicAtkPerc:
                show = value / 10;
                return GameString.Fomat_ItemMagicAtkPerc.Print(show.ToString(), "\n");
            case EntityPropertyDef.PhysicsDefPerc:
                show = value / 10;
                return GameString.Fomat_ItemPhysicsDefPerc.Print(show.ToString(), "\n");
            case EntityPropertyDef.MagicDefPerc:
                show = value / 10;
                return GameString.Fomat_ItemMagicDefPerc.Print(show.ToString(), "\n");
            case EntityPropertyDef.PhysicsPenetratePerc:
                show = value / 10;
                return GameString.Fomat_ItemPhysicsPenetratePerc.Print(show.ToString(), "\n");
            case EntityPropertyDef.MagicPenetratePerc:
                show = value / 10;
                return GameString.Fomat_ItemMagicPenetratePerc.Print(show.ToString(), "\n");
            case EntityPropertyDef.PhysicsCritPerc:
                show = value / 10;
                return GameString.Fomat_ItemPhysicsCritPerc.Print(show.ToString(), "\n");
            case EntityPropertyDef.PhysicsCritProbability:
                show = value / 10;
                return GameString.Fomat_ItemPhysicsCritProbability.Print(show.ToString(), "\n");
            case EntityPropertyDef.PhysicsJookProbability:
                show = value / 10;
                return GameString.Fomat_ItemPhysicsJookProbability.Print(show.ToString(), "\n");
            case EntityPropertyDef.PhysicsMissProbability:
                show = value / 10;
                return GameString.Fomat_ItemPhysicsMissProbability.Print(show.ToString(), "\n");
            case EntityPropertyDef.PhysicsDmgPerc:
                show = value / 10;
                return GameString.Fomat_ItemPhysicsDmgPerc.Print(show.ToString(), "\n");
            case EntityPropertyDef.PhysicsDmgedPerc:
                show = value / 10;
                return GameString.Fomat_ItemPhysicsDmgedPerc.Print(show.ToString(), "\n");
            case EntityPropertyDef.MagicCritProbability:
                show = value / 10;
                return GameString.Fomat_ItemMagicCritProbability.Print(show.ToString(), "\n");
            case EntityPropertyDef.MagicJookProbability:
                show = value / 10;
                return GameString.Fomat_ItemMagicJookProbability.Print(show.ToString(), "\n");
            case EntityPropertyDef.MagicMissProbability:
                show = value / 10;
                return GameString.Fomat_ItemMagicMissProbability.Print(show.ToString(), "\n");
            case EntityPropertyDef.MagicDmgPerc:
                show = value / 10;
                return GameString.Fomat_ItemMagicDmgPerc.Print(show.ToString(), "\n");
            case EntityPropertyDef.MagicDmgedPerc:
                show = value / 10;
                return GameString.Fomat_ItemMagicDmgedPerc.Print(show.ToString(), "\n");
            case EntityPropertyDef.PhysicsVampire:
                show = value / 10;
                return GameString.Fomat_ItemPhysicsVampire.Print(show.ToString(), "\n");
            case EntityPropertyDef.MagicVampire:
                show = value / 10;
                return GameString.Fomat_ItemMagicVampire.Print(show.ToString(), "\n");
            case EntityPropertyDef.HPRecoverPerc:
                show = value / 10;
                return GameString.Fomat_ItemHPRecoverPerc.Print(show.ToString(), "\n");
            case EntityPropertyDef.MPRecoverPerc:
                show = value / 10;
                return GameString.Fomat_ItemMPRecoverPerc.Print(show.ToString(), "\n");
            default:
                return string.Empty;
        }

    }
}

/// <summary>
/// visual space shop item slot.
/// WARNING:top is the cavas's top,not UI style.
/// </summary>
public class VisualSpaceShopItemSlot : MonoBehaviour
{
    public int ShopItemID;

    public int IndexInRow;

    public int ShopItemParentID;

    public UISprite TopLine;
    public UISprite BottomLine;
    public UISprite LeftLine;
    public UISprite RightLine;

    public UISprite ItemSprite;

    public UISprite Mash;
    public GameObject HaveItemState;

    public UILabel ItemNameLabel;
    public UILabel ItemPriceLabel;

    /// <summary>
    /// True once any Have*Line call shows a line, and false again after SetNoLine. The Set*LineSize
    /// methods show lines without changing it.
    /// </summary>
    private bool _isInit = false;
    public bool IsInit { get { return _isInit; } }

    private bool _isInEditBag = false;
    /// <summary>
    /// Every assignment, even of the same value, hides the name and price labels and all four lines
    /// and resets IsInit.
    /// </summary>
    public bool IsEditBag
    {
        get { return _isInEditBag; }
        set
        {
            _isInEditBag = value;
            SetDescVisible(false);
            SetNoLine();
        }
    }

    public void SetNoLine()
    {
        UIHelp.UpdateObjectVisible(TopLine.gameObject, false);
        UIHelp.UpdateObjectVisible(BottomLine.gameObject, false);
        UIHelp.UpdateObjectVisible(LeftLine.gameObject, false);
        UIHelp.UpdateObjectVisible(RightLine.gameObject, false);
        _isInit = false;
    }

    /// <summary>
    /// Sets the desc visible.
    /// </summary>
    public void SetDescVisible(bool isOpen)
    {
        // The name and price labels are always shown or hidden together.
        UIHelp.UpdateObjectVisible(ItemPriceLabel.gameObject, isOpen);
        UIHelp.UpdateObjectVisible(ItemNameLabel.gameObject, isOpen);
    }

    /// <summary>
    /// Each Have*Line call shows one edge and marks the slot as initialised. The calls add up, so
    /// two calls show two edges.
    /// </summary>
    public void HaveRightLine()
    {
        _isInit = true;
        UIHelp.UpdateObjectVisible(RightLine.gameObject, true);
    }

    public void HaveLeftLine()
    {
        _isInit = true;
        UIHelp.UpdateObjectVisible(LeftLine.gameObject, true);
    }

    public void HaveTopLine()
    {
        _isInit = true;
        UIHelp.UpdateObjectVisible(TopLine.gameObject, true);
    }

    public void HaveBottomLine()
    {
        _isInit = true;
        UIHelp.UpdateObjectVisible(BottomLine.gameObject, true);
    }

    /// <summary>
    /// Shows the top line and sets the sprite's height to the given length; IsInit is not changed.
    /// </summary>
    public void SetTopLineSize(int lineLenght)
    {
        UIHelp.UpdateObjectVisible(TopLine.gameObject, true);
        TopLine.height = lineLenght;
    }

    public void SetBottomLineSize(int lineLenght)
    {
        UIHelp.UpdateObjectVisible(BottomLine.gameObject, true);
        BottomLine.height = lineLenght;
    }

    public void SetLeftLineSize(int lineLenght)
    {
        UIHelp.UpdateObjectVisible(LeftLine.gameObject, true);
        LeftLine.height = lineLenght;
    }

    public void SetRightLineSize(int lineLenght)
    {
        UIHelp.UpdateObjectVisible(RightLine.gameObject, true);
        RightLine.height = lineLenght;
    }

    /// <summary>
    /// Updates the have state.
    /// </summary>
    public void UpdateHaveState(bool isHave, bool canBuy)
    {
        // HaveItemState and Mash may be unset. A missing HaveItemState is skipped, and a missing
        // Mash ends the method.
        if (HaveItemState != null)
        {
            UIHelp.UpdateObjectVisible(HaveItemState, isHave);
        }
        if (Mash == null)
        {
            return;
        }

        //如果拥有则是一片的遮罩，但是没拥有，则只有在不可购买时才遮罩
        if (isHave)
        {
            // Owned: the mask is hidden whatever canBuy is.
            UIHelp.UpdateObjectVisible(Mash.gameObject, false);
        }
        else
        {
            // Not owned: the mask is shown only when canBuy is false, so an unowned item that can
            // be bought stays unmasked.
            UIHelp.UpdateObjectVisible(Mash.gameObject, !canBuy);
        }
    }
}
