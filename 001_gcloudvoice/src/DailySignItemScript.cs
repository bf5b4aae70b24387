/*
 * Reuses the bag item display for a daily sign-in reward, adding the item's name and a mask that
 * the owner turns on or off with SetMask.
 */
using UnityEngine;

/// <summary>
/// 每日签到物品
/// </summary>
public class DailySignItemScript : BagItemScript {
    public UILabel DailyLabel;
    public UILabel ItemName;
    public UISprite Mask;

    public override void Initialize() {
        base.Initialize();
    }

    public override void Init(UIBagItemStruct data) {
        base.Init(data);
        ItemName.text = data.Name;
    }

    public void SetMask(bool isShow) {
        Mask.gameObject.SetActive(isShow);
    }
}
