/*
 * Lets the player choose how many of a bag item to use or sell. Open sets the item, price and
 * stock and resets the count to 1. The add, reduce and max buttons move the count between 1 and
 * the stock, and UpdateAllPrice redraws the count and the total after each change.
 */
using UnityEngine;

/// <summary>
/// 使用或出售面板
/// </summary>
public class UseOrSalePanel : UIBasePanel {
    public UIDelegate.Dele<uint, short> OnUseClickCallback;
    public UILabel Title;
    public BagItemScript BagItem;
    public UILabel ItemName;
    public UILabel SalePrice;
    public UILabel CurrentCount;
    public UILabel AllPrice;

    private int _price;
    private short _currentCount = 1;
    /// <summary>
    /// _count is the stock on hand; _currentCount is the amount chosen.
    /// </summary>
    private int _count = 1;

    public void Open(UseOrSaleType type, ref UIBagItemStruct data) {
        gameObject.SetActive(true);
        BagItem.Init(data);
        _currentCount = 1;
        _price = data.SalePrice;
        _count = data.Count;

        // Using hides both prices; selling shows the unit price and the total.
        switch (type) {
        case UseOrSaleType.Use:
            Title.text = (string)GameString.FOMAT_ItemUse;
            SalePrice.gameObject.SetActive(false);
            AllPrice.gameObject.SetActive(false);
            break;
        case UseOrSaleType.Sale:
            Title.text = (string)GameString.FOMAT_ItemSale;
            SalePrice.gameObject.SetActive(true);
            SalePrice.text = data.SalePrice.ToString();
            AllPrice.gameObject.SetActive(true);
            AllPrice.text = data.SalePrice.ToString();
            break;
        }

        ItemName.text = data.Name;
        CurrentCount.text = string.Format("{0}/{1}", _currentCount, data.Count);
        UpdateAllPrice();
    }

    public void OnAddClickMsg() {
        // Add stops at the stock, and Reduce stops at 1.
        if (_currentCount < _count) {
            _currentCount++;
        }
        UpdateAllPrice();
    }

    public void OnReduceClickMsg() {
        if (_currentCount > 1) {
            _currentCount--;
        }
        UpdateAllPrice();
    }

    public void OnMaxClickMsg() {
        // Max jumps straight to the full stock.
        _currentCount = (short)_count;
        UpdateAllPrice();
    }

    public void OnUseClickMsg() {
        if (OnUseClickCallback != null) {
            // Reports the item id and the chosen count; the same callback fires for both use and
            // sale.
            OnUseClickCallback(BagItem.ItemID, _currentCount);
        }
    }

    //刷新总价和数量
    private void UpdateAllPrice() {
        // For example, a price of 50 with 3 of 5 chosen shows "150" and "3/5".
        AllPrice.text = (_price * _currentCount).ToString();
        CurrentCount.text = string.Format("{0}/{1}", _currentCount, _count);
    }
}
