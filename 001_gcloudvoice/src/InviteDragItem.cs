/*
 * A draggable player card that moves between invite slots. Drag start records the slot it left,
 * hides its name and raises InviteDragDropContainer.IsMove. On release the card either snaps back
 * to that slot, or the base class reparents it and the from and to slot indices are reported
 * through OnDrogEndCallback. Slot indices come from parsing the parent object's name, so each slot
 * must be named with an integer.
 */
using UnityEngine;

public class InviteDragItem : UIDragDropItem
{
    public UIDelegate.Dele OnDrogStartCallback;
    public UIDelegate.Dele<int, int> OnDrogEndCallback;
    public UIDelegate.Dele<bool> OnDragingCallback;

    public int Idx;
    public bool IsSelf;
    public bool IsMaster;
    public bool IsTopGrid;
    public UISprite PlayerIcon;
    public UISprite PlayerFrame;
    public UILabel PlayerName;
    public GameObject PlayerMenu;

    int _fromIndex;
    int _toIndex;

    Transform _fromTranParent;

    protected override void OnDragStart()
    {
        OnDrogStartCallback();
        OnDragingCallback(false);
        InviteDragDropContainer.IsMove = true;
        UpdateVisible(false);

        _fromIndex = int.Parse(transform.parent.name);
        _fromTranParent = transform.parent;

        base.OnDragStart();
    }

    protected override void OnDragDropRelease(GameObject _toTranParent)
    {
        InviteDragDropContainer.IsMove = false;
        // Dropping on nothing, on an object without a container, or on an AI-held slot sends the
        // item back to where it started.
        InviteDragDropContainer from = _toTranParent != null ? _toTranParent.GetComponent<InviteDragDropContainer>() : null;
        if (from == null || from.IsAIPlayer)
        {
            transform.parent = _fromTranParent;
        }
        else
        {
            base.OnDragDropRelease(_toTranParent);
            // This is read after the base class reparents the item, so it names the new slot.
            _toIndex = int.Parse(transform.parent.name);
            OnDropItemEnd(_fromIndex, _toIndex);
        }
        UpdateVisible(true);
        OnDragingCallback(true);
    }

    public void OnDropItemEnd(int fromIndex, int toIndex)
    {
        if(OnDrogEndCallback != null)
        {
            OnDrogEndCallback(fromIndex, toIndex);
        }
    }

    /// <summary>
    /// 更新显示状态
    /// </summary>
    /// <param name="isVisible">true为显示，false为隐藏</param>
    private void UpdateVisible(bool isVisible)
    {
        if(isVisible)
        {
            // Showing again places the item at its parent's origin in whichever slot it now
            // belongs to.
            transform.localPosition = Vector3.zero;
        }
        UIHelp.UpdateObjectVisible(PlayerName.gameObject, isVisible);
        // The player menu is hidden both when showing and when hiding.
        UIHelp.UpdateObjectVisible(PlayerMenu, false);

        InviteDragDropContainer container = transform.parent.GetComponent<InviteDragDropContainer>();
        if(container != null)
        {
            container.UpdateContainer();
        }
    }

    public void OnClosePlayerMenuMsg()
    {
        UpdateMenu(false);
    }

    public void UpdateMenu(bool isOpen)
    {
        if(isOpen)
        {
            UIHelp.UpdateObjectVisible(PlayerMenu, true);
            return;
        }
        UIHelp.UpdateObjectVisible(PlayerMenu, false);
    }

    protected override void OnDisable()
    {
        UpdateMenu(false);
        base.OnDisable();
    }
}
