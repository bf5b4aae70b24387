/*
 * Drives the hero-selection screen. Init builds one player slot per player, putting the first
 * team's slots in the left grid and the rest in the right grid, and the index-based setters then
 * address slots by that order. HeroSkinPanel's click delegate is switched between hero selection
 * (set by InitHero with isInit) and skin selection (set by InitSkins). Quick chat opens from the
 * input and closes on send, and each new chat line is added as a grid child. Initialize adds the
 * select-hero and need-to-select robot states.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 选英雄场景主窗口
/// </summary>
public class UISelectHeroWindow : UIBaseWindow
{
    public UIDelegate.Dele OnReadyCallback;

    public UIDelegate.Dele<uint> OnSelectHeroCallback;  //选择英雄回调
    public UIDelegate.Dele<uint> OnSelectSkinCallback;
    public UIDelegate.Dele<string> OnSendMsgCallback;

    public GameObject SelectHeroTip;
    public GameObject IconLeftTemplate;
    public GameObject IconRightTemplate;

    public UIGrid LeftRoot;
    public UIGrid RightRoot;

    public UILabel HeroName;

    public UILabel TimeLabel;

    public UIHeroItemPanel HeroItemPanel;
    public UIHeroSkinPanel HeroSkinPanel;

    public GameObject DragAvatarCollider;

    public UIGrid ChatRoot;
    public GameObject ChatTemplate;

    public GameObject QuickChatPanel;

    private List<PlayerSelectScript> _allPlayerList = new List<PlayerSelectScript>();

    public override void Initialize()
    {
        HeroItemPanel.Initialize();
        HeroSkinPanel.Initialize();

        UIHelp.UpdateObjectVisible(IconLeftTemplate, false);
        UIHelp.UpdateObjectVisible(IconRightTemplate, false);

        // Dragging over the avatar collider rotates the preview avatar.
        UIEventListener.Get(DragAvatarCollider).onDrag = OnDragAvatarMsg;

        base.Initialize();

        QuickChatPanel.SetActive(false);

        ClientRobotStateManager.AddState(ClientRobotStateManager.State_SelectHero);

        ClientRobotStateManager.AddState(ClientRobotStateManager.State_NeedToSelectHero);
    }

    private void OnDragAvatarMsg(GameObject go, Vector2 delta)
    {
        // Degrees = 360 × (−2·dx / screen width): dragging right across a quarter of the screen
        // turns the avatar by −180, and half the width makes a full turn.
        GameScene_SelectHero.Instance.RotateAvater(360 * (-delta.x * 2 / Screen.width));
    }

    public void OnReadyMsg()
    {
        if (OnReadyCallback != null)
        {
            OnReadyCallback();
        }
    }

    public void OnSelectHeroMsg(uint ID)
    {
        if (OnSelectHeroCallback != null)
        {
            OnSelectHeroCallback(ID);
        }
    }

    public void OnOpenHeroPanelMsg(GameObject go)
    {
        // Only an object named "SkinPanel" goes back to the hero list; any other name opens the
        // skin panel.
        if (go.name == "SkinPanel")
        {
            HeroSkinPanel.Hide();
            HeroItemPanel.Show();
        }
        else
        {
            HeroSkinPanel.Show();
            HeroItemPanel.Hide();
        }
    }

    #region Role

    /// <summary>
    /// Example: factionCount 2 and factionTeamCount 5 give 10 slots, with indexes 0–4 on the left
    /// and 5–9 on the right. Any slots past the first team all go to the right grid.
    /// </summary>
    public void Init(int factionCount, int factionTeamCount)
    {
        int allCount = factionCount * factionTeamCount;
        // The list is cleared and the old children destroyed, so the slot indexes start again at
        // 0.
        _allPlayerList.Clear();

        NGUITools.DestroyChildren(LeftRoot.transform);
        NGUITools.DestroyChildren(RightRoot.transform);

        for (int i = 0; i < allCount; i++)
        {
            GameObject go = null;
            if (i < factionTeamCount)
            {
                // left
                go = UnityAssisstant.InstantiateAsChild(IconLeftTemplate, LeftRoot.transform);
            }
            else
            {
                go = UnityAssisstant.InstantiateAsChild(IconRightTemplate, RightRoot.transform);
            }

            PlayerSelectScript selectScript = go.GetComponent<PlayerSelectScript>();
            selectScript.Initialize();
            _allPlayerList.Add(selectScript);
        }

        LeftRoot.repositionNow = true;
        RightRoot.repositionNow = true;
    }

    public void InitHero(List<UIBaseHeroStruct> heros, bool isInit = false)
    {
        HeroItemPanel.Init(heros);

        // Only a call with isInit fills the skin panel with heroes and routes its clicks to hero
        // selection; a later InitSkins routes them to skin selection.
        if (isInit)
        {
            HeroSkinPanel.Init(heros);

            HeroSkinPanel.SetClickDele(OnSelectHeroDele);
        }
    }

    public void InitSkins(List<UIBaseHeroStruct> skinList, uint selectSkinId)
    {
        HeroSkinPanel.Init(skinList);
        HeroSkinPanel.SetSelectSkinState(selectSkinId);
        HeroSkinPanel.SetClickDele(OnSelectSkinDele);
    }

    private void OnSelectHeroDele(GameObject go)
    {
        UIBaseHeroItem hero = go.GetComponent<UIBaseHeroItem>();
        // Clicks on objects without a UIBaseHeroItem are ignored.
        if (hero == null)
            return;

        if (OnSelectHeroCallback != null)
        {
            OnSelectHeroCallback(hero.ItemID);
        }
    }

    private void OnSelectSkinDele(GameObject go)
    {
        UIBaseHeroItem hero = go.GetComponent<UIBaseHeroItem>();
        if (hero == null)
            return;

        if (OnSelectSkinCallback != null)
        {
            OnSelectSkinCallback(hero.ItemID);
        }
    }

    #endregion

    #region Chat Msg

    public void OnInputClickMsg()
    {
        QuickChatPanel.SetActive(true);
    }

    public void OnSendMsg(string str)
    {
        QuickChatPanel.SetActive(false);

        if (OnSendMsgCallback != null)
        {
            OnSendMsgCallback(str);
        }
    }

    public void AddChat(string str)
    {
        GameObject go = UnityAssisstant.InstantiateAsChild(ChatTemplate, ChatRoot.transform);

        go.GetComponent<UILabel>().text = str;

        ChatRoot.repositionNow = true;
    }

    #endregion

    public void ShowSelectHero(uint heroID)
    {
        // The same heroID is used as the skin id for the name lookup and the skin selection state.
        SetHeroName(heroID);
        HeroItemPanel.SetSelectState(heroID);
        HeroSkinPanel.SetSelectSkinState(heroID);

        GameScene_SelectHero.Instance.LoadAvatarByHeroID(heroID);

        UIHelp.UpdateObjectVisible(SelectHeroTip, false);
    }

    private void SetHeroName(uint skinID)
    {
        AvatarStruct avatarConfigData = ViSealedDB<AvatarStruct>.Data(skinID); ;
        // If the id has no avatar entry, the previous name stays on screen.
        if (avatarConfigData == null)
        {
            return;
        }
        HeroName.text = avatarConfigData.Name;
    }


    public void SetTime(long time)
    {
        // The value is divided by ten, with the remainder dropped, before it is formatted.
        TimeLabel.text = FormatTime.SimplePrint(time/10, 2);
    }

    /// <summary>
    /// 设置玩家选中英雄
    /// </summary>
    /// <param name="playerIndex">index</param>
    /// <param name="heroID">选中英雄id</param>
    public void SetSelectHero(int playerIndex, int heroID)
    {
        // A heroID of 0 leaves the icon unchanged. The index check bounds only the upper end, so a
        // negative playerIndex throws.
        if (heroID == 0)
            return;
        EntityStruct entityStruct = ViSealedDB<EntityStruct>.GetData(heroID);
        if (playerIndex < _allPlayerList.Count && entityStruct != null)
        {
            _allPlayerList[playerIndex].SetHeroIcon(entityStruct.EntityInfo.Data.Icon);
        }
    }    

    /// <summary>
    /// 自己
    /// </summary>
    public void SetSelfState(int playerIndex)
    {
        if (playerIndex < _allPlayerList.Count)
        {
            _allPlayerList[playerIndex].SetPlayerSelf(true);
        }
    }


    /// <summary>
    /// 设置玩家名称
    /// </summary>
    public void SetPlayerName(int playerIndex, string name)
    {
        if (playerIndex < _allPlayerList.Count)
        {
            _allPlayerList[playerIndex].SetPlayerName(name);
        }
    }

    /// <summary>
    /// 玩家选择英雄锁定
    /// </summary>
    public void SetReady(int playerIndex, int heroID)
    {
        if (playerIndex < _allPlayerList.Count)
        {
            _allPlayerList[playerIndex].SetReadyState();
        }
    }
}
