/*
 * Shows one skin entry whose selection is drawn by swapping two frames; the entry starts
 * unselected.
 */
using UnityEngine;

/// <summary>
/// 英雄皮肤条目
/// </summary>
public class HeroSkinScript : UIBaseHeroItem {
    public UISprite SelectFrame;
    public UISprite NotSelectFrame;

    public override void Initialize() {
        SelectFrame.gameObject.SetActive(false);
        NotSelectFrame.gameObject.SetActive(true);
    }

    public override void SetSelectIconState(bool isSelect) {
        SelectFrame.gameObject.SetActive(isSelect);
        NotSelectFrame.gameObject.SetActive(!isSelect);
    }
}
