/*
 * Drives a custom-room lobby screen whose seats are InviteDragDropContainer objects. Initialize
 * merges the top and bottom seat lists once into one indexed list, and every method that takes a
 * seat index uses that list. A human player is an InviteDragItem object instantiated under a seat
 * and tracked in _playerList, while an AI seat is only a pair of flags on its container. Clicks
 * and finished drags are not acted on here; they are passed to the public callbacks. Seats change
 * only through AddPlayer, DelPlayer, AddAI, DelAI, MovePlayer and Rest, each of which refreshes
 * the seats it touches with UpdateContainer. A separate room panel lists room ids for selection.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class UICustomModeWindow : UIHomeBaseWindow
{
    /// <summary>
    /// Receives true for the top half or false for the bottom; OnAddAIBtnClickMsg works this out
    /// from the clicked button's name.
    /// </summary>
    public UIDelegate.Dele<bool> OnAddAIBtnClickCallback;

    public UIDelegate.Dele OnStartGameCallback;

    public UIDelegate.Dele OnExitRoomModelCallback;

    public UIDelegate.Dele<int> OnPlayerInfoCallback;

    public UIDelegate.Dele<int> OnPlayerQuitCallback;

    /// <summary>
    /// Receives the two indexes reported by a finished drag; the seats themselves don't change
    /// until MovePlayer is called.
    /// </summary>
    public UIDelegate.Dele<int, int> OnPlayerMoveCallback;

    public UIDelegate.Dele<int> OnDelAICallback;

    public UIDelegate.Dele<int> OnRoomItemCallback;

    public UIDelegate.Dele OnRoomSelectCallback;
    public UIDelegate.Dele OnBtnAddRoomCallback;
    public UIDelegate.Dele OnBtnLookRoomCallback;

    public GameObject UIRoomPanel;
    public GameObject RoomNameTemplate;
    public UIGrid RoomGrid;

    public GameObject PlayerTemplate;
    public List<InviteDragDropContainer> TopContainerList;
    public List<InviteDragDropContainer> BottomContainerList;

    /// <summary>
    /// Holds the items of human players only, so that menus can be opened or closed across all of
    /// them. Entries are matched by their Idx, not by their seat index.
    /// </summary>
    private List<InviteDragItem> _playerList = new List<InviteDragItem>();

    /// <summary>
    /// Top seats come first, then bottom seats. With three of each, indexes 0 to 2 are top seats
    /// and 3 to 5 are bottom seats.
    /// </summary>
    private List<InviteDragDropContainer> _playerContainerList = new List<InviteDragDropContainer>();

    /// <summary>
    /// Initialize this instance.
    /// </summary>
    public override void Initialize()
    {
        base.Initialize();
        // Before Initialize runs this list is empty, so every index-based method does nothing.
        // Calling Initialize a second time would append every seat again.
        _playerContainerList.AddRange(TopContainerList);
        _playerContainerList.AddRange(BottomContainerList);
    }

    /// <summary>
    /// Shows the items menu.
    /// </summary>
    private void UpdateItemMenu(int idx)
    {
        // Opens the menu of each item whose Idx matches and closes the menus of all the others.
        for (int i = 0; i < _playerList.Count; i++)
        {
            if (idx == _playerList[i].Idx)
            {
                _playerList[i].UpdateMenu(true);
                continue;
            }
            else
            {
                _playerList[i].UpdateMenu(false);
            }
        }
    }

    /// <summary>
    /// Creates the player.
    /// </summary>
    /// <param name="data">Data.</param>
    private void CreatePlayer(UIPlayerStruct data, InviteDragDropContainer targetPos)
    {
        // The template is instantiated under the seat's transform. The seat is then marked as
        // holding a human and copies the master flag from data. For example, Rank 3 gives the
        // frame sprite name "hero_3", and the icon sprite name is the Icon value as text.
        GameObject go = UnityAssisstant.InstantiateAsChild(PlayerTemplate, targetPos.transform);
        InviteDragItem item = go.GetComponent<InviteDragItem>();
        targetPos.TargetPlayer = item.gameObject;
        targetPos.IsMaster = data.IsMaster;
        targetPos.IsHasPlayer = true;
        targetPos.IsAIPlayer = false;
        item.Idx = data.Idx;
        item.IsMaster = data.IsMaster;
        item.PlayerName.text = data.Name;
        item.PlayerFrame.spriteName = "hero_" + data.Rank;
        item.PlayerIcon.spriteName = data.Icon.ToString();
        // Each new item subscribes once to the three drag events, and the handlers act on every
        // seat, not only this item's seat.
        item.OnDrogEndCallback += _OnDropItemEnd;
        item.OnDrogStartCallback += _OnDrogStartCallback;
        item.OnDragingCallback += _OnDragingCallback;
        targetPos.UpdateContainer();
        _playerList.Add(item);
    }

    /// <summary>
    /// Only reports the finished drag; moving objects between seats is left to MovePlayer.
    /// </summary>
    private void _OnDropItemEnd(int fromIndex, int toIndex)
    {
        if (OnPlayerMoveCallback != null)
        {
            OnPlayerMoveCallback(fromIndex, toIndex);
        }
    }

    private void _OnDrogStartCallback()
    {
        for (int i = 0; i < _playerList.Count; i++)
        {
            _playerList[i].UpdateMenu(false);
        }
    }

    /// <summary>
    /// Every seat's AI menu is hidden whatever the flag is. The flag then enables or disables all
    /// colliders under each human player object and the collider on each AI seat's root.
    /// </summary>
    private void _OnDragingCallback(bool enable)
    {
        for (int i = 0; i < _playerContainerList.Count; i++)
        {
            InviteDragDropContainer container = _playerContainerList[i];
            UIHelp.UpdateObjectVisible(container.AIMenu, false);

            if (container.TargetPlayer != null)
            {
                BoxCollider[] bs = container.TargetPlayer.GetComponentsInChildren<BoxCollider>();

                for (int j = 0; j < bs.Length; j++)
                {
                    bs[j].enabled = enable;
                }
            }

            if (container.IsAIPlayer)
            {
                container.AIRoot.GetComponent<BoxCollider>().enabled = enable;
            }
        }
    }

    private void UpdatePlayerPos(InviteDragDropContainer fromParent, InviteDragDropContainer toParent)
    {
        // Only a seat holding a human item can be moved from. An AI or empty source returns before
        // either seat is refreshed.
        if(fromParent.IsAIPlayer || fromParent.TargetPlayer == null)
        {
            return;
        }
        //如果释放位置没人
        if (!toParent.IsHasPlayer && !toParent.IsAIPlayer)
        {
            // Reparenting the item and zeroing its localPosition snaps it to the target seat's
            // origin.
            toParent.TargetPlayer = fromParent.TargetPlayer;
            toParent.TargetPlayer.transform.parent = toParent.transform;
            toParent.TargetPlayer.transform.localPosition = Vector3.zero;
            // The master mark follows the item only when the moved item is the master; otherwise
            // both seats keep their earlier IsMaster values.
            if (IsMasterPos(toParent.TargetPlayer))
            {
                toParent.IsMaster = true;
                fromParent.IsMaster = false;
            }
            toParent.IsHasPlayer = true;
            toParent.IsAIPlayer = false;
            fromParent.IsHasPlayer = false;
            fromParent.IsAIPlayer = false;
            fromParent.TargetPlayer = null;
        }
        //如果释放位置是AI
        else if (toParent.IsHasPlayer && toParent.IsAIPlayer)
        {
            toParent.TargetPlayer = fromParent.TargetPlayer;
            toParent.TargetPlayer.transform.parent = toParent.transform;
            toParent.TargetPlayer.transform.localPosition = Vector3.zero;
            if (IsMasterPos(toParent.TargetPlayer))
            {
                toParent.IsMaster = true;
                fromParent.IsMaster = false;
            }
            toParent.IsHasPlayer = true;
            toParent.IsAIPlayer = false;
            // The source seat becomes an AI seat, so a human dropped on an AI seat trades places
            // with it.
            fromParent.IsHasPlayer = true;
            fromParent.IsAIPlayer = true;
            fromParent.TargetPlayer = null;
        }
        //如果释放位置人
        else if (toParent.IsHasPlayer && !toParent.IsAIPlayer)
        {
            //位置交换
            GameObject temp = toParent.TargetPlayer;
            // temp keeps the target's item so that both objects can be reparented once the fields
            // are swapped.
            toParent.TargetPlayer = fromParent.TargetPlayer;
            toParent.TargetPlayer.transform.parent = toParent.transform;
            toParent.TargetPlayer.transform.localPosition = Vector3.zero;
            // The master mark follows whichever of the two players is the master.
            if (IsMasterPos(toParent.TargetPlayer))
            {
                toParent.IsMaster = true;
                fromParent.IsMaster = false;
            }
            else if (IsMasterPos(temp))
            {
                toParent.IsMaster = false;
                fromParent.IsMaster = true;
            }
            toParent.IsHasPlayer = true;
            toParent.IsAIPlayer = false;
            fromParent.TargetPlayer = temp;
            fromParent.TargetPlayer.transform.parent = fromParent.transform;
            fromParent.TargetPlayer.transform.localPosition = Vector3.zero;
            fromParent.IsHasPlayer = true;
            fromParent.IsAIPlayer = false;
        }
        // A target seat with IsAIPlayer set but IsHasPlayer clear matches none of the three
        // branches; in that case nothing moves and both seats are only refreshed.
        fromParent.UpdateContainer();
        toParent.UpdateContainer();
    }

    private bool IsMasterPos(GameObject go)
    {
        // Reads the master flag from the item itself. The object must carry an InviteDragItem;
        // otherwise GetComponent returns null and reading IsMaster throws.
        if (go.GetComponent<InviteDragItem>().IsMaster)
        {
            return true;
        }
        return false;
    }

    public void Init(List<UIPlayerStruct> players)
    {
        // Players fill free seats in list order. Once the seats run out, the remaining players are
        // dropped without notice.
        for (int i = 0; i < players.Count; i++)
        {
            AddPlayer(players[i]);
        }
    }

    /// <summary>
    /// Adds the player.
    /// </summary>
    /// <param name="data">Data.</param>
    public void AddPlayer(UIPlayerStruct data)
    {
        int i = 0;
        for (i = 0; i < _playerContainerList.Count; i++)
        {
            // AI seats also have IsHasPlayer set, so they are skipped. With seats 0 and 1 taken,
            // the next player lands in seat 2.
            if (!_playerContainerList[i].IsHasPlayer)
            {
                AddPlayer(i, data);
                break;
            }
        }
    }


    public void AddPlayer(int index, UIPlayerStruct data)
    {
        InviteDragDropContainer targetPos = null;
        // Only the upper bound is checked, so a negative index reaches the list indexer, which
        // throws.
        if (index < _playerContainerList.Count)
        {
            targetPos = _playerContainerList[index];
        }
        if (targetPos != null)
        {
            // A seat that is already taken, by a human or an AI, makes the call return without
            // effect.
            if (targetPos.IsHasPlayer)
            {
                return;
            }
            CreatePlayer(data, targetPos);
        }

    }

    /// <summary>
    /// Dels the player.
    /// </summary>
    public void DelPlayer(int index)
    {
        // The seat is cleared and refreshed, and the item is removed from
        // _playerList.
        int i = index;
        InviteDragDropContainer targetPos = null;
        if (i < _playerContainerList.Count)
        {
            targetPos = _playerContainerList[i];
        }
        if (targetPos != null)
        {
            // Both flags are cleared, so this also empties an AI seat, which has no item to
            // destroy.
            targetPos.IsHasPlayer = false;
            targetPos.IsAIPlayer = false;
            GameObject go = targetPos.TargetPlayer;
            if (go != null)
            {
                _playerList.Remove(go.GetComponent<InviteDragItem>());
                // Destroy takes the local copy by ref, so the seat's TargetPlayer field is
                // cleared separately.
                UnityAssisstant.Destroy(ref go);
            }
            targetPos.TargetPlayer = null;
            // A removed master leaves no seat marked as master until another seat is given the
            // flag.
            targetPos.IsMaster = false;
            targetPos.UpdateContainer();
        }
    }

    /// <summary>
    /// Adds the AI.
    /// </summary>
    /// <param name="isTop">If set to <c>true</c> is top.</param>
    public void AddAI(bool isTop)
    {
        List<InviteDragDropContainer> targetList = null;
        if (isTop)
        {
            targetList = TopContainerList;
        }
        else
        {
            targetList = BottomContainerList;
        }

        // Fills only the first free seat of the chosen half and does nothing if that half is full.
        // No object is created; the seat is only flagged, and UpdateContainer shows it.
        for (int i = 0; i < targetList.Count; i++)
        {
            if (!targetList[i].IsHasPlayer)
            {
                targetList[i].IsHasPlayer = true;
                targetList[i].IsAIPlayer = true;
                targetList[i].UpdateContainer();
                break;
            }
        }
    }

    /// <summary>
    /// Adds the AI.
    /// </summary>
    /// <param name="index">Index.</param>
    public void AddAI(int index)
    {
        if (index < _playerContainerList.Count)
        {
            // The seat is flagged as AI without checking who holds it, and TargetPlayer is left as
            // it is.
            _playerContainerList[index].IsHasPlayer = true;
            _playerContainerList[index].IsAIPlayer = true;
            _playerContainerList[index].UpdateContainer();
        }
    }

    /// <summary>
    /// Dels the AI.
    /// </summary>
    /// <param name="idx">Index.</param>
    public void DelAI(int idx)
    {
        if (idx < _playerContainerList.Count)
        {
            // Clears only the flags; any TargetPlayer object is kept.
            _playerContainerList[idx].IsHasPlayer = false;
            _playerContainerList[idx].IsAIPlayer = false;
            _playerContainerList[idx].UpdateContainer();
        }
    }

    public void Rest()
    {
        // Destroys each seat's player object and clears all three flags. _playerList is then
        // emptied in one step rather than item by item.
        for (int i = 0; i < _playerContainerList.Count; i++)
        {
            GameObject go = _playerContainerList[i].TargetPlayer;
            if (go != null)
            {
                UnityAssisstant.Destroy(ref go);
            }

            _playerContainerList[i].IsMaster = false;
            _playerContainerList[i].IsHasPlayer = false;
            _playerContainerList[i].IsAIPlayer = false;
            _playerContainerList[i].UpdateContainer();
        }

        _playerList.Clear();
    }

    public void MovePlayer(int fromIndex, int toIndex)
    {
        // The same index for both ends is a no-op.
        if (fromIndex == toIndex)
        {
            return;
        }
        InviteDragDropContainer fromContainer = null;
        InviteDragDropContainer toContainer = null;
        // Finding both seats by position also serves as a bounds check: a negative or too-large
        // index leaves a container null, and the move is dropped.
        for (int i = 0; i < _playerContainerList.Count; i++)
        {
            if (fromIndex == i)
            {
                fromContainer = _playerContainerList[i];
            }
            if (toIndex == i)
            {
                toContainer = _playerContainerList[i];
            }
        }
        if (fromContainer == null || toContainer == null)
        {
            return;
        }

        UpdatePlayerPos(fromContainer, toContainer);
    }

    public void CloseRoomPanel()
    {
        UIHelp.UpdateObjectVisible(UIRoomPanel, false);
    }

    public void AddRoomItem(List<int> rooms)
    {
        UIHelp.UpdateObjectVisible(UIRoomPanel, true);
        // Old entries are removed first, so repeated calls don't pile up items.
        NGUITools.DestroyChildren(RoomGrid.transform);
        for (int i = 0; i < rooms.Count; i++)
        {
            GameObject tempMenu = UnityAssisstant.InstantiateAsChild(RoomNameTemplate.gameObject, RoomGrid.transform);
            // The GameObject name holds the room id so that OnRoomItemMsg can parse it back. The
            // label shows a fixed prefix followed by the id.
            tempMenu.name = rooms[i].ToString();
            tempMenu.GetComponent<UILabel>().text = "房间" + rooms[i];
        }
        // Asks the grid to lay out the newly added children.
        RoomGrid.repositionNow = true;
    }

    /// <summary>
    /// Ons the AI icon click.
    /// </summary>
    /// <param name="go">Go.</param>
    public void OnDelAIMsg(GameObject go)
    {
        if (OnDelAICallback != null)
        {
            // The clicked object's name must be a decimal integer, or int.Parse throws
            // FormatException. The name is parsed only when a callback is set.
            int i = int.Parse(go.name);
            OnDelAICallback(i);
        }
    }

    /// <summary>
    /// Ons the player icon click.
    /// </summary>
    /// <param name="go">Go.</param>
    public void OnPlayerIconClickMsg(GameObject go)
    {
        // Takes Idx from the clicked object's InviteDragItem and opens only that player's menu.
        UpdateItemMenu(go.GetComponent<InviteDragItem>().Idx);
    }

    /// <summary>
    /// Ons the player info click.
    /// </summary>
    /// <param name="go">Go.</param>
    public void OnPlayerInfoClickMsg(GameObject go)
    {
        if (OnPlayerInfoCallback != null)
        {
            OnPlayerInfoCallback(go.GetComponent<InviteDragItem>().Idx);
        }
    }

    /// <summary>
    /// Ons the player quit click.
    /// </summary>
    /// <param name="go">Go.</param>
    public void OnPlayerQuitClickMsg(GameObject go)
    {
        if (OnPlayerQuitCallback != null)
        {
            OnPlayerQuitCallback(go.GetComponent<InviteDragItem>().Idx);
        }
    }

    /// <summary>
    /// On start game message.
    /// </summary>
    public void OnStartGameMsg()
    {
        if (OnStartGameCallback != null)
        {
            OnStartGameCallback();
        }
    }

    public void OnInviteFriendMsg()
    {

    }


    public void OnExitRoomModelMsg()
    {
        if (OnExitRoomModelCallback != null)
        {
            OnExitRoomModelCallback();
        }
    }

    public void OnAddAIBtnClickMsg(GameObject go)
    {
        if (OnAddAIBtnClickCallback != null)
        {
            bool isTop = false;
            // Any name other than the two listed leaves isTop false, so it is treated as the
            // bottom button.
            switch (go.name)
            {
                case "AddTopAIBtn":
                    isTop = true;
                    break;
                case "AddBottomAIBtn":
                    isTop = false;
                    break;
            }
            OnAddAIBtnClickCallback(isTop);
        }
    }


    #region RoomPanel

    public void OnBtnAddRoomMsg()
    {
        if (OnBtnAddRoomCallback != null)
        {
            OnBtnAddRoomCallback();
        }
    }

    public void OnBtnLookRoomMsg()
    {
        if (OnBtnLookRoomCallback != null)
        {
            OnBtnLookRoomCallback();
        }
    }

    public void OnBtnRoomCloseMsg()
    {
        // Has the same effect as CloseRoomPanel.
        UIHelp.UpdateObjectVisible(UIRoomPanel, false);
    }

    public void OnRoomItemMsg(GameObject go)
    {
        if (OnRoomItemCallback != null)
        {
            // Parses the room id that AddRoomItem stored in the entry's name.
            OnRoomItemCallback(int.Parse(go.name));
        }
    }

    public void OnRoomSelectMsg()
    {
        if (OnRoomSelectCallback != null)
        {
            OnRoomSelectCallback();
        }
    }

    #endregion

}
