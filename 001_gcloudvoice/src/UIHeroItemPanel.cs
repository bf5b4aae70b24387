/*
 * Hero list with category menu tabs. Initialize names each tab by its index and hooks its click. A
 * click sets the active tab, recolors the tab labels and turns the tab index into a category bit
 * mask. It then reports the mask and the owned-only flag through OnClassifyCallback, and changing
 * IsOnlyShowOwn reports the same pair.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIHeroItemPanel : UIBaseItemListPanel<UIBaseHeroStruct, UIBaseHeroItem>
{
    static Color Bluecolor = Color.gray;

    public UIDelegate.Dele<int, bool> OnClassifyCallback;

    public UIScrollView ScrollView;
    public GameObject[] HeroMenu;

    GameObject _curActiveMenu;

    /// <summary>
    /// Built lazily on the first tab change from each tab's UILabel, one per HeroMenu entry.
    /// </summary>
    UILabel[] _allLabels;

    int _classifyMask;

    protected bool _isOnlyShowOwn = true;

    GameObject CurActiveMenu
    {
        get { return _curActiveMenu; }
        // Setting the active tab also restyles every tab label.
        set 
        { 
            _curActiveMenu = value;
            ToggleActiveLabel(_curActiveMenu);
        }
    }
    public int ClassifyMask { get { return _classifyMask; } }
    public bool IsOnlyShowOwn
    {
        get { return _isOnlyShowOwn; }
        set 
        { 
            _isOnlyShowOwn = value;
            if (OnClassifyCallback != null)
            {
                OnClassifyCallback(_classifyMask, _isOnlyShowOwn);
            }
        }
    }

    public override void Initialize()
    {
        base.Initialize();
        CurActiveMenu = HeroMenu[0];
        _classifyMask = 0;
        for (int i = 0; i < HeroMenu.Length; i++)
        {
            HeroMenu[i].name = i.ToString();
            UIEventListener.Get(HeroMenu[i]).onClick = OnClassifySelectCallback;
        }
    }

    void ToggleActiveLabel(GameObject go)
    {
        if (_allLabels == null)
        {
            _allLabels = new UILabel[HeroMenu.Length];
            for (int i = 0; i < _allLabels.Length; i++)
			{
				_allLabels[i] = HeroMenu[i].GetComponent<UILabel>();
			}
        }

        for (int i = 0; i < _allLabels.Length; i++)
        {
            UILabel label = _allLabels[i];

            // The active tab's toggle is switched on and its label turns white; every other label
            // gets Bluecolor.
            if (label.gameObject == go)
            {
                label.GetComponent<UIToggle>().value = true;
                label.color = Color.white;
            }
            else
            {
                label.color = Bluecolor;
            }
        }
    }

    public void SetSelectState(uint heroID)
    {
        List<UIBaseHeroItem> allItems = ItemList;
        for (int i = 0; i < allItems.Count; i++)
        {
            allItems[i].SetSelectIconState(heroID == allItems[i].ItemID);
        }
    }

    void OnClassifySelectCallback(GameObject go)
    {
        if (CurActiveMenu == go)
        {
            return;
        }
        CurActiveMenu = go;

        // This relies on Initialize having named each tab by its index.
        int classifyIdx = int.Parse(go.name);
        _classifyMask = 1;

        // Tab 0 gives mask 0, and tab k gives 2^(k-1); e.g. tab 3 doubles 1 twice to get 4.
        if (classifyIdx == 0)
        {
            _classifyMask = 0;
        }
        else
        {
            for (int i = 0; i < classifyIdx - 1; i++)
            {
                _classifyMask *= 2;
            }
        }

        if(OnClassifyCallback != null)
        {
            OnClassifyCallback(_classifyMask, _isOnlyShowOwn);
        }
    }
}
