/*
 * Rune page showing 30 low runes and 5 high runes, with two tabs that switch which grid and tip
 * container are visible. CurrentFuwenType is the single switch point: its setter updates both
 * toggles, their scale tweens and label colors, and the visibility of the matching grid and tip
 * container. Each rune item calls back while being dragged, and the window enables the collider of
 * only the current type's tip container.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIHeroRunesWindow : UIBaseWindow
{
    public UIToggle LowFuwenMenu;
    public UIToggle HighFuwenMenu;

    public GameObject HighFuWenTemplet;
    public GameObject LowFuWenTemplet;

    public UIGrid LowFuwenRoot;
    public UIGrid HighFuwenRoot;

    public GameObject LowTipContainer;
    public GameObject HighTipContainer;

    public GameObject FuwenTip;

    private int _heroId;

    /// <summary>
    /// Starts at HighFuWen so that Initialize's assignment of LowFuWen differs and passes the
    /// setter's equality guard, which would otherwise skip the first layout.
    /// </summary>
    private FuwenType _currentFuwenType = FuwenType.HighFuWen;
    private List<FuwenDragItem> _allFuwenItem = new List<FuwenDragItem>();
    public override void Initialize()
    {
        base.Initialize();

        InitFuwen();
        CurrentFuwenType = FuwenType.LowFuWen;
    }

    private void InitFuwen()
    {
        // Low runes get IDs 0 to 29 and zero-padded sprite names, e.g. i = 0 gives fuwenicon_01
        // and i = 9 gives fuwenicon_10.
        for (int i = 0; i < 30; i++)
        {
            FuwenDragItem dragItem = CreateItem(LowFuWenTemplet, LowFuwenRoot.transform);
            string name = string.Empty;
            if ( (i + 1)< 10)
            {
                name = "0" + (i + 1).ToString();
            }
            else
            {
                name = (i + 1).ToString();
            }
            dragItem.FuWenIcon.spriteName = "fuwenicon_" + name;
			dragItem.ID = i;
            _allFuwenItem.Add(dragItem);
        }
        // High runes take IDs 30 to 34 so they never collide with low rune IDs in _allFuwenItem;
        // with only five of them, every name is padded, giving fuwenicon_a_01 to fuwenicon_a_05.
        for (int i = 0; i < 5; i++)
        {
            FuwenDragItem dragItem = CreateItem(HighFuWenTemplet, HighFuwenRoot.transform);
            string name = string.Empty;
            if ((i + 1) < 10)
            {
                name = "0" + (i + 1).ToString();
            }
            dragItem.IsBigFuwen = true;
            dragItem.FuWenIcon.spriteName = "fuwenicon_a_" + name;
			dragItem.ID = 30 + i;
            _allFuwenItem.Add(dragItem);
        }
    }

    private FuwenDragItem CreateItem(GameObject templet, Transform root)
    {
        GameObject go = UnityAssisstant.InstantiateAsChild(templet, root);
        FuwenDragItem dragItem = go.GetComponent<FuwenDragItem>();
        // Every item shares one drag callback, which SetTipContainerBoxCollider routes to the
        // current type's container.
        dragItem.OnDragingCallback = SetTipContainerBoxCollider;
        return dragItem;
    }

    private FuwenType CurrentFuwenType
    {
        get { return _currentFuwenType; }  
        set
        {
            // Setting the same type again does nothing, so repeated tab clicks do not replay the
            // tweens.
            if (_currentFuwenType == value)
            {
                return;
            }

            _currentFuwenType = value;
            switch (value)
            {
                case FuwenType.LowFuWen:
                    LowFuwenMenu.value = true;
                    HighFuwenMenu.value = false;
                    SetToggleState(LowFuwenMenu.gameObject, true);
                    SetToggleState(HighFuwenMenu.gameObject, false);

                    UIHelp.UpdateObjectVisible(LowTipContainer, true);
                    UIHelp.UpdateObjectVisible(HighTipContainer, false);

                    UIHelp.UpdateObjectVisible(LowFuwenRoot.gameObject, true);
                    UIHelp.UpdateObjectVisible(HighFuwenRoot.gameObject, false);
                    break;
                case FuwenType.HighFuWen:
                    LowFuwenMenu.value = false;
                    HighFuwenMenu.value = true;
                    SetToggleState(LowFuwenMenu.gameObject, false);
                    SetToggleState(HighFuwenMenu.gameObject, true);

                    UIHelp.UpdateObjectVisible(LowTipContainer, false);
                    UIHelp.UpdateObjectVisible(HighTipContainer, true);

                    UIHelp.UpdateObjectVisible(LowFuwenRoot.gameObject, false);
                    UIHelp.UpdateObjectVisible(HighFuwenRoot.gameObject, true);
                    break;
            }
        }
    }

    private void SetToggleState(GameObject go, bool isActive)
    {
        TweenScale tween = go.GetComponent<TweenScale>();
        // Resetting first makes the scale tween restart from its beginning each time; inactive
        // toggles are reset but not replayed.
        tween.ResetToBeginning();
        if (isActive)
        {
            tween.PlayForward();
            go.GetComponentInChildren<UILabel>().color = Color.white;
        }
        else
        {
            go.GetComponentInChildren<UILabel>().color = Color.gray;
        }
    }

    /// <summary>
    /// 更换英雄
    /// </summary>
    public void OnChangeHeroBtnMsg(GameObject go)
    {
        // The hero picker reports the chosen ID; choosing the current hero is ignored, and _heroId
        // is 0 before any pick.
        ViewControllerManager.ViewHallManager.OpenGetHero((int heroId) =>
        {
            if (_heroId == heroId)
            {
                return;
            }
            _heroId = heroId;
            EntityStruct structData = ViSealedDB<EntityStruct>.Data(heroId);
            // An ID missing from the table still becomes _heroId but leaves the button icon
            // unchanged.
            if (structData != null)
            {
                go.GetComponent<UISprite>().spriteName = structData.EntityInfo.Data.Icon;
            }
        }
        );
    }

    public void OnLowMenuMsg()
    {
        CurrentFuwenType = FuwenType.LowFuWen;
    }

    public void OnHighMenuMsg()
    {
        CurrentFuwenType = FuwenType.HighFuWen;
    }

    public void OnFuwenClickMsg(int idx)
    {
        // The tip's visibility flips on every click, so clicking a second rune while the tip is
        // open hides it even though the highlight moves.
        UIHelp.UpdateObjectVisible(FuwenTip, !FuwenTip.activeInHierarchy);
        // Only the item whose ID equals idx is highlighted and all others are cleared, so an
        // unknown idx clears every highlight.
        for (int i = 0; i < _allFuwenItem.Count; ++i)
        {
            if (idx == _allFuwenItem[i].ID)
            {
                _allFuwenItem[i].UpdateBgSH(true);
            }
            else
            {
                _allFuwenItem[i].UpdateBgSH(false);
            }
        }
    }

    private void SetTipContainerBoxCollider(bool isActive)
    {
        switch (CurrentFuwenType)
        {
            case FuwenType.LowFuWen:
                LowTipContainer.GetComponent<BoxCollider>().enabled = isActive;
                break;
            case FuwenType.HighFuWen:
                HighTipContainer.GetComponent<BoxCollider>().enabled = isActive;
                break;
        }
    }
}
