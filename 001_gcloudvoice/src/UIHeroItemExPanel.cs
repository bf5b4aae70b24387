/*
 * Hero list panel that adds an owned-only toggle. Initialize copies the toggle's value without
 * firing OnClassifyCallback, while clicks go through IsOnlyShowOwn and do fire it.
 */
using UnityEngine;

public class UIHeroItemExPanel : UIHeroItemPanel
{
    public PopupListScript PopList;
    public UIToggle HeroHasToggle;

    public override void Initialize()
    {
        base.Initialize();
        PopList.Initialize();

        _isOnlyShowOwn = HeroHasToggle.value;
        UIEventListener.Get(HeroHasToggle.gameObject).onClick = o => { OnOwnToggleMsg(); };
    }

    void OnOwnToggleMsg()
    {
        IsOnlyShowOwn = HeroHasToggle.value;
    }
}
