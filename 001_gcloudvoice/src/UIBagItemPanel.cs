/*
 * Item list panel with a row of top menu tabs. The selected tab is white and toggled on, the
 * others are gray, and choosing a different tab reports its index through OnSelectCallback.
 */
using UnityEngine;

/// <summary>
/// 背包物品列表面板
/// </summary>
public class UIBagItemPanel : UIBaseItemListPanel<UIBagItemStruct, BagItemScript> {
    public UIDelegate.Dele<int> OnSelectCallback;
    public GameObject[] TopMenus;

    private UILabel[] _allLabels;
    private GameObject _curActiveMenu;

    protected GameObject CurActiveMenu {
        get {
            return _curActiveMenu;
        }
        set {
            _curActiveMenu = value;
            // The labels are fetched once, on the first set, and then reused. Every tab must carry
            // a UILabel, and the active tab a UIToggle.
            if (_allLabels == null) {
                _allLabels = new UILabel[TopMenus.Length];
                for (int i = 0; i < _allLabels.Length; i++) {
                    _allLabels[i] = TopMenus[i].GetComponent<UILabel>();
                }
            }

            for (int i = 0; i < _allLabels.Length; i++) {
                UILabel label = _allLabels[i];
                if (label.gameObject == _curActiveMenu) {
                    label.GetComponent<UIToggle>().value = true;
                    label.color = Color.white;
                } else {
                    label.color = Color.gray;
                }
            }
        }
    }

    public override void Initialize() {
        base.Initialize();
        // The first tab starts active without calling OnSelectCallback.
        CurActiveMenu = TopMenus[0];
        for (int i = 0; i < TopMenus.Length; i++) {
            // Tabs are named by index so that OnSelectMsg can read the index back from the name.
            TopMenus[i].name = i.ToString();
            UIEventListener.Get(TopMenus[i]).onClick = OnSelectMsg;
        }
    }

    //页签选择
    private void OnSelectMsg(GameObject go) {
        // Clicking the already active tab again does nothing.
        if (CurActiveMenu == go) {
            return;
        }

        CurActiveMenu = go;
        int index = 0;
        if (!int.TryParse(go.name, out index)) {
            return;
        }

        if (OnSelectCallback != null) {
            OnSelectCallback(index);
        }
    }
}
