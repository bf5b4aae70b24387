/*
 * Shows one hero in the collection. It reads a bit mask from UIHeroStruct.State to set the icon
 * mask and the free and trial markers, and lets the owner swap the corner flag for a power value.
 */
using UnityEngine;

/// <summary>
/// 英雄收藏条目
/// </summary>
public class CollectHeroScript : UIBaseHeroItem {
    public int StateMask;
    public UISprite IconMask;
    public UISprite HeroBg;
    public UISprite Flag;
    public UILabel Power;
    public GameObject FreeState;
    public GameObject TryState;

    /// <summary>
    /// Init only ever switches the free and trial markers on, so this is where they start hidden.
    /// </summary>
    public override void Initialize() {
        Flag.gameObject.SetActive(true);
        Power.gameObject.SetActive(false);
        FreeState.SetActive(false);
        TryState.SetActive(false);
    }

    public override void Init(UIBaseHeroStruct data) {
        base.Init(data);
        UIHeroStruct heroData = data as UIHeroStruct;
        if (heroData == null) {
            return;
        }

        // IconMask is hidden when any of bits 1, 2 or 4 is set. State 6 hides it and shows both
        // the free and trial markers; state 0 leaves it visible and shows neither marker.
        UIHelp.UpdateObjectVisible(IconMask.gameObject, !IsShowMask(heroData.State));
        Power.text = heroData.FightPower.ToString();
        if (ViMask32.HasAny(heroData.State, 2)) {
            FreeState.SetActive(true);
        }
        if (ViMask32.HasAny(heroData.State, 4)) {
            TryState.SetActive(true);
        }
    }

    protected bool IsShowMask(int state) {
        return ViMask32.HasAny(state, 1) || ViMask32.HasAny(state, 2) || ViMask32.HasAny(state, 4);
    }

    /// <summary>
    /// Flag and Power are exclusive: true shows the power label, false shows the flag.
    /// </summary>
    public void SetPowerState(bool active) {
        Flag.gameObject.SetActive(!active);
        Power.gameObject.SetActive(active);
    }
}
