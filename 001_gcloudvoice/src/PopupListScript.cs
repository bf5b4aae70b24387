/*
 * Builds a drop-down list from PopupListStr. Initialize sets the current label, wires the menu
 * button to toggle the list and the background to close it, then Init makes one toggle per string
 * under a generated root. Each option is named by its index, so a click can be turned back into
 * the index that updates the label, DefaultIndex and the callback. At least one string is
 * expected, since the label reads the clamped default entry.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 下拉列表
/// </summary>
public class PopupListScript : MonoBehaviour {
    public UIDelegate.Dele<int> OnPopupItemClickCallbck;    //选项点击回调
    public UISprite PopupMenu;                              //下拉按钮
    public Transform PopupRoot;                             //下拉根节点
    public UILabel TargetLabel;                             //当前选项文字
    public GameObject PopupListTemplate;                    //选项模板
    public UISprite ItemBG;                                 //选项背景
    public List<string> PopupListStr;                       //选项文字列表
    public int DefaultIndex;                                //默认选项

    private GameObject _itemRoot;
    private List<UIToggle> _toggleList = new List<UIToggle>();

    public void Initialize() {
        // An index past the end falls back to 0; negative values are not clamped.
        DefaultIndex = DefaultIndex < PopupListStr.Count ? DefaultIndex : 0;
        PopupListTemplate.gameObject.SetActive(false);
        TargetLabel.text = PopupListStr[DefaultIndex];
        UIHelp.UpdateObjectVisible(PopupRoot.gameObject, false);
        UIEventListener.Get(PopupMenu.gameObject).onClick = (GameObject go) => {
            Open();
        };
        UIEventListener.Get(ItemBG.gameObject).onClick = (GameObject go) => {
            Close();
        };
        Init();
    }

    //创建选项
    private void Init() {
        if (_itemRoot == null) {
            // The root is created once and reused; later Init calls only rebuild its children.
            _itemRoot = new GameObject("ItemRoot");
            _itemRoot.transform.parent = PopupRoot;
            _itemRoot.transform.localScale = Vector3.one;
            _itemRoot.transform.localPosition = new Vector3(0f, -36f);
        }

        // Old toggles and option objects are cleared before rebuilding, so the option list and
        // _toggleList stay in step.
        _toggleList.Clear();
        NGUITools.DestroyChildren(_itemRoot.transform);
        PopupListTemplate.SetActive(false);

        for (int i = 0; i < PopupListStr.Count; i++) {
            GameObject item = UnityAssisstant.InstantiateAsChild(PopupListTemplate, _itemRoot.transform);
            UIEventListener.Get(item).onClick = OnPopupItemClickMsg;
            UIToggle toggle = item.GetComponent<UIToggle>();
            _toggleList.Add(toggle);
            // The name holds the index that OnPopupItemClickMsg reads back.
            item.name = i.ToString();
            // Options are placed 60 units apart, going down.
            item.transform.localPosition = new Vector3(0f, -60 * i);
            item.GetComponent<UILabel>().text = PopupListStr[i];
        }

        // For example, three options give a background 190 units high.
        ItemBG.height = 60 * PopupListStr.Count + 10;
        SetDefault(DefaultIndex);
    }

    //打开或收起
    public void Open() {
        // Each call flips the list between open and closed and swaps the menu sprite to match.
        bool isOpen = !PopupRoot.gameObject.activeInHierarchy;
        UIHelp.UpdateObjectVisible(PopupRoot.gameObject, isOpen);
        PopupMenu.spriteName = isOpen ? "tag" : "tag_sh";
        SetDefault(DefaultIndex);
    }

    public void Close() {
        UIHelp.UpdateObjectVisible(PopupRoot.gameObject, false);
    }

    /// <summary>
    /// Turns on only the toggle at the index; the other toggles are left as they are.
    /// </summary>
    public void SetDefault(int index) {
        DefaultIndex = index;
        DefaultIndex = DefaultIndex < PopupListStr.Count ? DefaultIndex : 0;
        for (int i = 0; i < _toggleList.Count; i++) {
            if (i == DefaultIndex) {
                _toggleList[i].value = true;
                break;
            }
        }
    }

    public void AddChild(string strItem) {
        PopupListStr.Add(strItem);
        DefaultIndex = DefaultIndex < PopupListStr.Count ? DefaultIndex : 0;
        Init();
    }

    /// <summary>
    /// Replaces the strings without rebuilding the options; the options change only at the next
    /// Init, which runs through AddChild or Initialize.
    /// </summary>
    public void SetChild(List<string> strItemList) {
        PopupListStr = strItemList;
    }

    //选项点击
    private void OnPopupItemClickMsg(GameObject go) {
        Close();
        int index;
        // After the list closes, option names that don't parse as numbers are ignored.
        if (!int.TryParse(go.name, out index)) {
            return;
        }

        DefaultIndex = index;
        TargetLabel.text = PopupListStr[index];
        if (OnPopupItemClickCallbck != null) {
            OnPopupItemClickCallbck(index);
        }
    }
}
