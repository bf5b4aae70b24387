/*
 * Runs the hero selection screen before a match. On open it loads the selection scene, fills one
 * slot per space member, and lists every hero from the sealed hero table. It also attaches a
 * member-list callback that repaints slots as members select or get ready. Hero and skin picks
 * from the window update m_HeroId and m_SkinID and are sent to the server. The first ready press
 * opens the skin list and starts a five-second countdown that sends ReadyGame when it runs out; a
 * second press sends it at once. Closing resets the pick, stops the countdown and ends the member
 * callback.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class SelectHeroViewController : ViewController
{
    #region 窗体特性

    public UISelectHeroWindow WindowScript
    {
        get
        {
            return GetScript<UISelectHeroWindow>();
        }
    }

    #endregion

    public override bool Start()
    {
        // ResourceName is set before base.Start so the base load uses the hero-select window; the
        // other controllers follow the same order.
        LoadProperty.ResourceName = UIResourceName.WIN_SelectHero;
        return base.Start();
    }

    protected override void PrepareWhenOpen()
    {
        base.PrepareWhenOpen();

        // Resets the pick so a reopened window starts with no hero chosen; m_SkinID is not reset
        // here.
        m_HeroId = 0;
       
        /** 显示选择英雄场景 */
        GameScene_SelectHero.Instance.Load();
        
        int factionNum = (int)CellGame.Instance.Property.MatchFactionCount;
        int memberNum = (int)CellGame.Instance.Property.MatchMemberCount;
        WindowScript.Init(factionNum, memberNum);
        // Slots are indexed by position in SpaceMemberList, and _OnMemberListUpdated uses the same
        // index, so window slot order follows list order.
        for (int index = 0; index < CellGame.Instance.Property.SpaceMemberList.Count; ++index)
        {
            ReceiveDataSpaceMemberProperty memberProperty = CellGame.Instance.Property.SpaceMemberList[index].Property;
            WindowScript.SetPlayerName(index, memberProperty.Identification.NameAlias);
            if (memberProperty.Identification.ID == Player.Instance.ID)
            {
                WindowScript.SetSelfState(index);
            }
        }

        // Attached after the first pass so later member changes repaint the slots; ended again in
        // PrepareForClose.
        CellGame.Instance.Property.SpaceMemberList.CallbackList.Attach(m_MemberListUpdatedCallback, _OnMemberListUpdated);

        /** 填充hero数据 */
        m_HeroList.Clear();
        // Entries with ID 0 are skipped, so a table holding ids 0, 1 and 2 lists two heroes.
        // m_HeroList keeps this full list as the source for classify filtering.
        for (int index = 0, count = ViSealedDB<HeroStruct>.Array.Count; index < count; ++index)
        {
            HeroStruct heroStruct = ViSealedDB<HeroStruct>.Array[index];

            if (heroStruct.ID == 0) continue;

            UIBaseHeroStruct buttonGroupData = new UIBaseHeroStruct(ref heroStruct);

            m_HeroList.Add(buttonGroupData);
        }
        WindowScript.InitHero(m_HeroList, true);
    }
    protected override void PrepareForClose()
    {
        base.PrepareForClose();

        m_HeroId = 0;

        // Detaching stops a running skin countdown, so the timer cannot send ReadyGame after the
        // window has closed.
        m_Timer.Detach();

        /** 关闭选择英雄场景 */
        GameScene_SelectHero.Instance.Hide();

        m_MemberListUpdatedCallback.End();
    }	

	protected override void RegisterEventCallback()
	{
		base.RegisterEventCallback();

		WindowScript.OnReadyCallback += _OnReadyCallback;
		
		WindowScript.OnSelectHeroCallback += _OnSelectHeroCallback;
		WindowScript.OnSelectSkinCallback += _OnSelectSkinCallback;

		WindowScript.HeroItemPanel.OnClassifyCallback += _OnClassifyCallback;

		WindowScript.OnSendMsgCallback += _OnSendMsgCallback;
	}
	protected override void UnregisterAllCallback()
	{
		base.UnregisterAllCallback();

		WindowScript.OnReadyCallback -= _OnReadyCallback;

		WindowScript.OnSelectHeroCallback -= _OnSelectHeroCallback;
		WindowScript.OnSelectSkinCallback -= _OnSelectSkinCallback;

		WindowScript.HeroItemPanel.OnClassifyCallback -= _OnClassifyCallback;

		WindowScript.OnSendMsgCallback -= _OnSendMsgCallback;
	}

    #region Function
	void _OnReadyCallback()
	{
		// A running timer means the skin phase has already started, so this press sends ReadyGame
		// at once instead of waiting out the countdown.
		if (m_Timer.IsAttach())
		{
			CellPlayerCellInvoker.ReadyGame(CellPlayer.Instance);
            return;
		}

        ShowHeroSkins();

        const int SELECTSKINMAXTIME = 5;
        // 5 seconds becomes 5000 ms; the timer ticks every 1000 and _UpdateSeclectSkinTime counts
        // this value down.
        m_SelcetSkinTime = SELECTSKINMAXTIME * 1000;

        WindowScript.SetTime(m_SelcetSkinTime);
        m_Timer.SetSpan(1000);
        m_Timer.Attach(_UpdateSeclectSkinTime);

        ViewControllerManager.ViewGlobalManager.AddTips(GameString.FOMAT_SelctSkin.Print(SELECTSKINMAXTIME.ToString()), Vector3.zero);
	}

    /// <summary>
    /// 显示英雄的皮肤
    /// </summary>
    private void ShowHeroSkins()
    {
        List<UIBaseHeroStruct> uiskinStrutList = new List<UIBaseHeroStruct>();

        // The hero id is also the key for the base avatar; if there is none, the skin list is not
        // rebuilt at all.
        AvatarStruct skinStruct = ViSealedDB<AvatarStruct>.GetData(m_HeroId);
        if (skinStruct == null)
        {
            return;
        }

        uiskinStrutList.Add(new UISkinStruct(ref skinStruct));

        // Extra skins come from the entity skin table under the same key; without an entry, only
        // the base avatar is listed.
        EntitySkinStruct entitySkinStruct = ViSealedDB<EntitySkinStruct>.GetData(m_HeroId);

        if (entitySkinStruct == null)
        {
            WindowScript.InitSkins(uiskinStrutList, m_HeroId);
            return;
        }

        for (int i = 0; i < entitySkinStruct.Count; ++i)
        {
            AvatarStruct avatarStruct = (AvatarStruct)entitySkinStruct.HeroSkins[i];
            UISkinStruct skin = new UISkinStruct(ref avatarStruct);
                
            uiskinStrutList.Add(skin);
        }


        WindowScript.InitSkins(uiskinStrutList, m_HeroId); 

    }

    private void _UpdateSeclectSkinTime(int deltaTime)
    {
        // Subtracts the elapsed time the timer reports. From 5000 with one-second ticks, the value
        // reaches 0 on the fifth tick, which sends ReadyGame once and detaches.
        m_SelcetSkinTime -= deltaTime;
        WindowScript.SetTime(m_SelcetSkinTime);
        if (m_SelcetSkinTime <= 0)
        {
            CellPlayerCellInvoker.ReadyGame(CellPlayer.Instance);
            m_Timer.Detach();
        }
    }

    void _OnSelectHeroCallback(uint heroId)
	{
		// The pick is sent to the server on every click, even a repeat; only the local view update
		// is skipped for the same hero.
		CellPlayerCellInvoker.SelectHero(CellPlayer.Instance, heroId);

		if (m_HeroId == heroId)	return;

		m_HeroId = heroId;
        // The skin id is reset to the hero id, so the base avatar counts as the current skin and a
        // later pick of it is ignored.
        m_SkinID = heroId;
       
        WindowScript.ShowSelectHero(heroId);
	}

	void _OnSelectSkinCallback(uint skinID)
	{
        // A repeat pick of the current skin is ignored; the skin id goes to the same
        // ShowSelectHero call that hero ids use.
        if (m_SkinID == skinID) return;

        m_SkinID = skinID;

        WindowScript.ShowSelectHero(skinID);
	}

	void _OnMemberListUpdated(uint eventID, ViReceiveDataNode node, object oldValue)
	{
		// Rescans every member on each change; members neither selecting nor ready are left as
		// they are in the window.
		for (int index = 0, count = CellGame.Instance.Property.SpaceMemberList.Count; index < count; ++index)
		{
			int index1 = index;
			ReceiveDataSpaceMemberProperty memberProperty = CellGame.Instance.Property.SpaceMemberList[index].Property;
			if (memberProperty.ClientState == ReceiveDataSpaceMemberClientState.Select)
			{
				WindowScript.SetSelectHero(index1, (int)memberProperty.HeroID.Value);
			}
			else if (memberProperty.ClientState == ReceiveDataSpaceMemberClientState.Ready)
			{
				WindowScript.SetReady(index1, (int)memberProperty.HeroID.Value);
			}
		}
	}

	private void _OnClassifyCallback(int classifyMask, bool isOnlyShowOwn)
	{
		List<UIBaseHeroStruct> classifyList = new List<UIBaseHeroStruct>();
		for (int index = 0, count = m_HeroList.Count; index < count; ++index)
		{
			UIBaseHeroStruct baseHeroStruct = m_HeroList[index];
			// A mask of 0 keeps every hero. Otherwise the mask must equal LocationMask exactly, so
			// mask 2 keeps a hero whose mask is 2 but drops one whose mask is 3.
			if (classifyMask != 0 && classifyMask != baseHeroStruct.LocationMask) continue;

            classifyList.Add(baseHeroStruct);
		}

        WindowScript.InitHero(classifyList, false);
	}

	private void _OnSendMsgCallback(string str)
	{
		WindowScript.AddChat(str);
	}
    #endregion

    #region member field

    uint m_HeroId;
    uint m_SkinID;

    VisualAsynCallback<ViReceiveDataNode, object> m_MemberListUpdatedCallback = new VisualAsynCallback<ViReceiveDataNode, object>();

    List<UIBaseHeroStruct> m_HeroList = new List<UIBaseHeroStruct>();
    AppLodTickNode m_Timer = new AppLodTickNode();

    /// <summary>
    /// Only read after _OnReadyCallback overwrites it with 5000.
    /// </summary>
    long m_SelcetSkinTime = 10000;
    #endregion
}
