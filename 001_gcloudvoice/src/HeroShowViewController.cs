/*
 * Shows one hero and its skins in the hero select scene, with left and right buttons that step
 * through a hero ID list given to Show. Show derives the hero ID from the skin ID, stores the list
 * and opens the window; opening loads the scene and builds the skin list, and closing detaches the
 * timer and hides the scene. Selecting a skin updates its ownership or trial text and loads that
 * skin's avatar. A trial skin attaches a timer with span 1000 that counts its remaining time down.
 */
using System;
using System.Collections.Generic;

public class HeroShowViewController : ViewController
{
    /// <summary>
    /// Navigation order for the view buttons; when null, both buttons are disabled.
    /// </summary>
    List<uint> _heroIdList;

    uint _heroId;
    uint _skinId;

    List<UIBaseHeroStruct> _skinList = new List<UIBaseHeroStruct>();   
    
    AppLodTickNode _timer = new AppLodTickNode();
    /// <summary>
    /// Remaining trial time shown for a trial skin, decreased by one on each timer tick.
    /// </summary>
    long _timeValue;
    /// <summary>
    /// 获取UIScript
    /// </summary>
    public UIHeroShowWindow WindowScript { get { return GetScript<UIHeroShowWindow>(); } }

    public override bool Start()
    {
        LoadProperty.ResourceName = UIResourceName.WIN_HeroShow;
        return base.Start();
    }

    protected override void PrepareWhenOpen()
    {
        base.PrepareWhenOpen();

        GameScene_SelectHero.Instance.Load();
        ShowHeroInfo();
    }

    protected override void PrepareForClose()
    {
        base.PrepareForClose();

        _timer.Detach();
        GameScene_SelectHero.Instance.Hide();
    }

    protected override void RegisterEventCallback()
    {
        base.RegisterEventCallback();
        WindowScript.OnSkinClickCallback += _OnSkinClickCallback;
        WindowScript.OnViewBtnCallback += _OnViewBtnCallback;
        WindowScript.OnBuyItemCallback += _OnBuyItemCallback;
        WindowScript.OnChangeStateCallback += _OnChangeStateCallback;
    }

    protected override void UnregisterAllCallback()
    {
        base.UnregisterAllCallback();
        WindowScript.OnSkinClickCallback -= _OnSkinClickCallback;
        WindowScript.OnViewBtnCallback -= _OnViewBtnCallback;
        WindowScript.OnBuyItemCallback -= _OnBuyItemCallback;
        WindowScript.OnChangeStateCallback -= _OnChangeStateCallback;
    }

    public void Show(uint skinID, List<uint> heroIdList)
    {
        _heroId = GetHeroID(skinID);
        _skinId = skinID;
        _heroIdList = heroIdList;
        Open();
    }

    void _OnSkinClickCallback(uint skinId)
    {
        // Clicking the skin already selected does nothing.
        if (_skinId == skinId)
        {
            return;
        }
        _skinId = skinId;
        ShowSkinState();
    }

    void _OnViewBtnCallback(bool isLeft)
    {
        if (_heroIdList == null)
        {
            return;
        }
        // IndexOf gives -1 when the hero is missing, so right then jumps to index 0 while left
        // gives -2 and is ignored.
        int curIdx = _heroIdList.IndexOf(_heroId);
        if (isLeft)
        {
            curIdx -= 1;
        }
        else
        {
            curIdx += 1;
        }

        if (curIdx >= 0 && curIdx < _heroIdList.Count)
        {
            _heroId = _heroIdList[curIdx];
            // Moving to another hero resets the skin ID to that hero's ID.
            _skinId = _heroId;
            ShowHeroInfo();            
        }
        SetViewBtnState();
    }

    void _OnChangeStateCallback(bool isLeft)
    {
        WindowScript.ShowHeroInfo(_heroId, isLeft);
    }

    void ShowHeroInfo()
    {
        // Skins must be rebuilt before ShowSkinState, which searches _skinList for _skinId.
        ShowHeroSkins();
        SetViewBtnState();
        ShowSkinState();
        WindowScript.ShowHeroInfo(_heroId, true);
    }

    void ShowSkinState()
    {
        for (int i = 0; i < _skinList.Count; i++)
        {
            UIBaseHeroStruct item = _skinList[i];
            if (_skinId != item.ID)
            {
                continue;
            }
            UISkinStruct skin = item as UISkinStruct;
            if (skin == null)
            {
                break;
            }
            
            // Detaching first keeps at most one UpdateTryTime subscription when skins are
            // switched.
            _timer.Detach();
            string showMsg = string.Empty;
            // Bit 1 wins over 8 and 8 over 4; a skin with none of them shows an empty message.
            if (ViMask32.HasAny(skin.State, 1))
            {
                showMsg = GameString.FOMAT_AlreadyHasItem;
            }
            else if (ViMask32.HasAny(skin.State, 8))
            {
                showMsg = GameString.FOMAT_HasNotItem;
            }
            else if (ViMask32.HasAny(skin.State, 4))
            {
                // The gap between end time and current time is divided by 100 to start the
                // counter: a gap of 6000 starts it at 60.
                _timeValue = (skin.EndTime - AppTimer.Instance.Time) / 100;
                showMsg = FormatTime.SimplePrint(_timeValue, 3);
                _timer.SetSpan(1000);
                _timer.Attach(UpdateTryTime);
            }
            WindowScript.ShowTryHeroTime(showMsg);
            break;
        }
        // Runs even when _skinId is not found in the list.
        GameScene_SelectHero.Instance.LoadAvatarByHeroID(_skinId);
    }

    /// <summary>
    /// 设置左右按钮状态
    /// </summary>
    void SetViewBtnState()
    {
        if (_heroIdList == null)
        {
            WindowScript.SetViewBtnState(false, false);
            return;
        }
        int curIdx = _heroIdList.IndexOf(_heroId);
        // Index 0 disables left and the last index disables right; an empty list gives -1 == -1,
        // which disables right only.
        bool canLeft = (curIdx == 0) ? false : true;
        bool canRight = (curIdx == _heroIdList.Count - 1) ? false : true;
        WindowScript.SetViewBtnState(canLeft, canRight);
    }

    void ShowHeroSkins()
    {
        _skinList.Clear();
        AvatarStruct avatar = ViSealedDB<AvatarStruct>.GetData(_heroId);
        if (avatar == null)
        {
            WindowScript.InitSkins(_skinList, _skinId);
            return;
        }

        _skinList.Add(new UISkinStruct(ref avatar));

        EntitySkinStruct skinList = ViSealedDB<EntitySkinStruct>.GetData(_heroId);
        if (skinList == null)
        {
            WindowScript.InitSkins(_skinList, _skinId);
            return;
        }
        for (int i = 0; i < skinList.Count; i++)
        {
            AvatarStruct item = (AvatarStruct)skinList.HeroSkins[i];
            UISkinStruct skin = new UISkinStruct(ref item);
            _skinList.Add(skin);
        }

        WindowScript.InitSkins(_skinList, _skinId);
    }

    void UpdateTryTime(int deltaTime)
    {
        _timeValue--;
        WindowScript.ShowTryHeroTime(FormatTime.SimplePrint(_timeValue, 3));
    }

    void _OnBuyItemCallback()
    {
        PlayerCenterInvoker.BuyItem(Player.Instance, _skinId, 0);
    }

    uint GetHeroID(uint skinID)
    {
        // Integer division drops the last decimal digit: skin 1023 maps to hero 1020.
        return skinID / 10 * 10;
    }
}
