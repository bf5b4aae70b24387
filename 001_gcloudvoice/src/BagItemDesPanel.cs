/*
 * Shows one bag item's details and decides which action buttons appear. Open fills the shared item
 * view and labels from a UIBagItemStruct. It works out whether the item can be used from its
 * UseType and whether it can be sold from its SalePrice, then passes both flags to
 * UpdateButtonPos, which shows and places the Sell and Use buttons. The panel starts hidden, and
 * ItemID reads through to BagItem, so it reflects the item given to the last Open.
 */
using UnityEngine;

/// <summary>
/// 背包物品详情面板
/// </summary>
public class BagItemDesPanel : UIBasePanel {
    public BagItemScript BagItem;
    public UILabel ItemName;
    public UILabel BagItemDes;
    public GameObject UnSellObj;         //不可出售提示
    public UILabel Money;                //出售价格
    public GameObject ButtonSell;
    public GameObject ButtonUse;

    /// <summary>
    /// All button slots share y = -300. A lone button sits at MidPos; two buttons split, with Sell
    /// at LeftPos and Use at RightPos.
    /// </summary>
    private readonly Vector3 LeftPos = new Vector3(-120f, -300f);
    private readonly Vector3 MidPos = new Vector3(0f, -300f);
    private readonly Vector3 RightPos = new Vector3(120f, -300f);

    public uint ItemID {
        get {
            return BagItem.ItemID;
        }
    }

    public override void Initialize() {
        Hide();
    }

    public void Open(ref UIBagItemStruct item) {
        gameObject.SetActive(true);
        BagItem.Init(item);
        ItemName.text = item.Name;
        BagItemDes.text = item.Desc;

        bool isCanSale = false;
        bool isCanUse = false;
        // Only PROMPT and INDIRECT make an item usable; NONE and any other value leave the Use
        // button hidden.
        switch (item.UseType) {
        case ItemUseType.NONE:
            isCanUse = false;
            break;
        case ItemUseType.PROMPT:
            isCanUse = true;
            break;
        case ItemUseType.INDIRECT:
            isCanUse = true;
            break;
        default:
            isCanUse = false;
            break;
        }

        // A price of zero or less marks the item unsellable: the hint shows, the price label hides
        // and the Sell button is not offered.
        if (item.SalePrice <= 0) {
            UnSellObj.SetActive(true);
            Money.gameObject.SetActive(false);
            isCanSale = false;
        } else {
            UnSellObj.SetActive(false);
            Money.gameObject.SetActive(true);
            Money.text = item.SalePrice.ToString();
            isCanSale = true;
        }

        UpdateButtonPos(isCanSale, isCanUse);
    }

    //调整按钮位置
    private void UpdateButtonPos(bool isCanSale, bool isCanUse) {
        // When neither selling nor using is allowed, both buttons are hidden.
        if (isCanSale && isCanUse) {
            ButtonSell.SetActive(true);
            ButtonUse.SetActive(true);
            ButtonSell.transform.localPosition = LeftPos;
            ButtonUse.transform.localPosition = RightPos;
        } else if (isCanSale) {
            ButtonSell.SetActive(true);
            ButtonUse.SetActive(false);
            ButtonSell.transform.localPosition = MidPos;
        } else if (isCanUse) {
            ButtonSell.SetActive(false);
            ButtonUse.SetActive(true);
            ButtonUse.transform.localPosition = MidPos;
        } else {
            ButtonSell.SetActive(false);
            ButtonUse.SetActive(false);
        }
    }
}
