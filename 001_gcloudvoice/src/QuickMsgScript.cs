/*
 * Drives a press-and-drag quick chat menu. Pressing the button opens the background menu. Dragging
 * turns a thumb indicator toward the touch and highlights whichever menu item the drag passes
 * over. Releasing sends that item's index and its text or sprite name to OnReleasedCallback, then
 * closes the menu. _currentWidget carries the highlighted item from drag-over to release and is
 * cleared on release, while TargetWidget mirrors the current choice.
 */
using UnityEngine;
using System.Collections.Generic;

public class QuickMsgScript : MonoBehaviour
{
    /// <summary>
    /// Gets the selected item's index in WidgetList and its text or sprite name; when it is null,
    /// release only closes the menu.
    /// </summary>
    public UIDelegate.Dele<int, string> OnReleasedCallback;
    public UISprite ThumbDir;
    public GameObject BG;
    public List<UIWidget> WidgetList;
    public UIWidget TargetWidget;

    /// <summary>
    /// Item highlighted during the current press; null when nothing is highlighted.
    /// </summary>
    private UIWidget _currentWidget;
    
    /// <summary>
    /// _labelColor is the outline colour of a highlighted label; _labelColor2 is the text colour of
    /// a label in normal state.
    /// </summary>
    private Color _labelColor = new Color(40f / 255f, 112f / 255f, 1f);
    private Color _labelColor2 = new Color(80f / 255f, 160f / 255f, 1f);

    #region IItemRenderer implementation

    /// <summary>
    /// Must run before use: it wires press and drag on this object and drag-over on every item and
    /// on BG, resets all items to normal and hides BG.
    /// </summary>
    public void Initialize()
    {
        UIEventListener btn_press = UIEventListener.Get(gameObject);
        btn_press.onPress = OnQuickBtnPress;
        btn_press.onDrag = OnQucikBtnDrag;
        
        AttachItemEvent();
        UIEventListener bg_listen = UIEventListener.Get(BG.gameObject);
        // Dragging over BG calls OnMenuSelectMsg with BG, which matches no item, so the highlight
        // and _currentWidget are cleared and moving off the items cancels the choice.
        bg_listen.onDragOver = OnMenuSelectMsg;
        UIHelp.UpdateObjectVisible(BG, false);
    }

    #endregion

    private void AttachItemEvent()
    {
        for (int i = 0; i < WidgetList.Count; i++)
        {
            UIEventListener listen = UIEventListener.Get(WidgetList[i].gameObject);
            listen.onDragOver = OnMenuSelectMsg;
            // Normal state renames sprite items from their index, so item i gets "button_order_" +
            // (i + 1).
            ChangeWidgetState(WidgetList[i], false, i);
        }
    }

    /// <summary>
    /// 设置快捷聊天菜单的状态
    /// </summary>
    /// <param name="isOpen"> <c>True</c> if this instance is open; otherwise, <c>false</c>.</param>
    void SetMenuState(bool isOpen)
    {
        // Opening leaves items as they are. Closing resets every item. TargetWidget is hidden only
        // if _currentWidget is already null, which release ensures by clearing it first.
        UIHelp.UpdateObjectVisible(BG, isOpen);
        if (!isOpen)
        {
            for (int i = 0; i < WidgetList.Count; i++)
            {
                ChangeWidgetState(WidgetList[i], false, i);
            }
        }
    }

    /// <summary>
    /// 菜单子项滑动选择时响应的回调
    /// </summary>
    /// <param name="obj"> 目标物体 </param>
    private void OnMenuSelectMsg(GameObject obj)
    {
        // Cleared first so that an obj not in WidgetList leaves nothing selected.
        _currentWidget = null;
        for (int i = 0; i < WidgetList.Count; i++)
        {
            UIWidget temp = WidgetList[i];
            bool isChange = (temp.gameObject == obj) ? true : false;
            if (isChange)
            {
                _currentWidget = temp;
            }
            // TargetWidget is also updated on each pass; items before the match see null and hide
            // it, items after show it, so after the loop it is visible exactly when a match was
            // found.
            ChangeWidgetState(temp, isChange, i);
        }
    }

    /// <summary>
    /// 改变菜单中子项的状态 因为要兼容UISprite和UILabel
    /// </summary>
    /// <param name="widget"> 菜单子项 </param>
    /// <param name="isChange"> 是否改变 </param> 
    private void ChangeWidgetState(UIWidget widget, bool isChange, int idx)
    {
        // Sprite and label items are styled differently; any other widget type keeps its look but
        // still updates TargetWidget below.
        if (widget is UISprite)
        {
            UISprite sprite = widget as UISprite;
            string sprName = sprite.spriteName;
            if (isChange)
            {
                // The highlighted sprite name is the current name plus "_sh", added once; the
                // normal name is rebuilt from the index, so item 0 becomes "button_order_1".
                // Sprites in the list must follow this naming.
                if (!sprName.EndsWith("_sh"))
                {
                    sprName = sprName + "_sh";
                }
            }
            else
            {
                sprName = "button_order_" + (idx + 1);
            }
            sprite.spriteName = sprName;
        }
        else if (widget is UILabel)
        {
            UILabel label = widget as UILabel;
            if (isChange)
            {
                // Highlighted label: outlined in _labelColor, scaled to 1.3 and drawn in white.
                label.effectStyle = UILabel.Effect.Outline;
                label.transform.localScale = new Vector3(1.3f, 1.3f, 1);
                label.color = Color.white;
                label.effectColor = _labelColor;
            }
            else
            {
                label.effectStyle = UILabel.Effect.None;
                label.transform.localScale = Vector3.one;
                label.color = _labelColor2;
            }
        }

        //滑动之后 放大选择到的菜单文字
        if (_currentWidget != null)
        {
            // Copying needs the current item to be the same widget type as TargetWidget, since it
            // is cast to TargetWidget's type.
            UIHelp.UpdateObjectVisible(TargetWidget.gameObject, true);
            if (TargetWidget is UISprite)
            {
                UISprite label1 = (TargetWidget as UISprite);
                UISprite label2 = (_currentWidget as UISprite);
                label1.spriteName = label2.spriteName;
            }
            else if(TargetWidget is UILabel)
            {
                UILabel label1 = (TargetWidget as UILabel);
                UILabel label2 = (_currentWidget as UILabel);
                label1.text = label2.text;
            }
        }
        else
        {
            UIHelp.UpdateObjectVisible(TargetWidget.gameObject, false);
        }
    }

    /// <summary>
    /// 快捷聊天按钮被按下时的回调
    /// </summary>
    /// <param name="go"> 传入物体 </param>
    /// <param name="isPressed"> 按下为TRUE 反之FALSE </param>
    private void OnQuickBtnPress(GameObject go, bool isPressed)
    {
        // On release, a chosen item is reported before the menu closes; SetMenuState(isPressed)
        // then opens the menu on press and closes it on release.
        if (!isPressed)
        {
            if (OnReleasedCallback != null && _currentWidget != null)
            {
                // For a sprite item the message is its highlighted name, e.g. "button_order_1_sh"
                // for the first item once Initialize has reset the names.
                string strMsg = string.Empty;
                if (_currentWidget is UISprite)
                {
                    UISprite label = _currentWidget as UISprite;
                    strMsg = label.spriteName;
                }
                else if (_currentWidget is UILabel)
                {
                    UILabel label = _currentWidget as UILabel;
                    strMsg = label.text;
                }
                //输出选中的文字到聊天面板 在聊天面板这边判断区域
                OnReleasedCallback(WidgetList.IndexOf(_currentWidget), strMsg);
            }
            // Cleared even without a callback, so the next press starts with no selection.
            _currentWidget = null;
        }
        SetMenuState(isPressed);
    }

    private void OnQucikBtnDrag(GameObject go, Vector2 delta2)
    {
        // The touch point is turned into this transform's local space and normalized, giving the
        // drag direction from the button centre.
        Vector2 dir = UIHelp.GetTouchPos(transform);
        dir = UIHelp.GetLocalPos(transform, dir).normalized;
        Vector2 sourDir = new Vector2(0, 1);
        float angle = 0f;
        // Vector2.Angle gives an unsigned 0..180, so the sign comes from x. For example, dir (1,0)
        // gives 90 and a z rotation of -90, turning the thumb clockwise to point right.
        if (dir.x > 0)
        {
            angle = Vector2.Angle(dir, sourDir);
        }
        else
        {
            angle = -Vector2.Angle(dir, sourDir);
        }
        ThumbDir.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, -angle));
        // The thumb sits 86 units from the centre along dir.
        ThumbDir.transform.localPosition = dir.normalized * 86;
    }


}
