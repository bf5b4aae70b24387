/*
 * Runs one step of the newbie guide as a MonoBehaviour, driven by an AmateurScriptConf row.
 * SetData must supply the row before Start, because Initialize runs one frame after Start and
 * reads currentConf. Initialize then sets the mask opacity, pauses the game, plays sound and calls
 * AddDelegate, which hooks clicks, the special tip, the mask, the movement lock and the skip
 * button. The step ends through ClickHandler, DelayComplete or ForceCompleteStep, each of which
 * reaches CompleteHandler; it calls Clear, raises CompleteEvent and undoes the UI. Subclasses pick
 * behaviour by overriding the Is* hooks and by calling the Show* helpers, which set m_completeType
 * and add to UIEvent.
 */
using System.Collections;
using System.Collections.Generic;
using GameLoader.Utils;
using GameLoader.Utils.Timer;
using UnityEngine;

public class AmateurBaseScript : MonoBehaviour
{

	public delegate void AmateurBaseScriptDelegate();

	/// <summary>
	/// Raised by DispatchCompleteEvent. With the default hooks, this happens once per
	/// CompleteHandler call.
	/// </summary>
	public event AmateurBaseScriptDelegate CompleteEvent;

    /// <summary>
    /// Folder that ShowInfoWindow loads the info texture from when szTitle is blank.
    /// </summary>
    public const string InfoFrameAssetPath = "uiresource/textures/newbieguide/infoframe";


    protected UIOperateSpellWindow SpellWindow
    {
        get
        {
            return ViewControllerManager.ViewGameManager.GetViewController<OperateSpellViewController>().WindowScript;
        }
    }

    /// <summary>
    /// Looked up on each access. ForceReleaseMoveJoystick checks it for null before use.
    /// </summary>
    protected UIOperateMoveWindow MoveWindow
    {
        get
        {
            return ViewControllerManager.ViewGameManager.GetViewController<OperateMoveViewController>().WindowScript;
        }
    }

    /// <summary>
    /// Builds a new delegate on each access. It ignores its GameObject and calls the virtual
    /// ClickHandler, so any subclass override runs. The hooks are later removed with the window's
    /// Clear*Event calls, not by delegate identity.
    /// </summary>
    public UIEventListener.VoidDelegate ClickDelegate
    {
        get 
        {
            return delegate(GameObject g)
            {
                ClickHandler();
            };
        }
    }

    /// <summary>
    /// Scale from the real screen width to a 1920-wide layout. For example, a 960-pixel-wide screen
    /// gives 1920/960 = 2.0, and a 1920-wide screen gives 1.0.
    /// </summary>
    public static float ScreenRatio
    {
        get
        {
            return (float)1920 / Screen.width;
        }
    }

    public static Vector3 GetUIRelativePosition(Vector3 worldPosition)
    {   //这个是2D在NGUI的像素位置
        // Example: a pixel position of (480, 270) on a 960-wide screen becomes (960, 540) in
        // 1920-wide layout units.
        return UnityAssisstant.WorldToNGUIPixel(UICamera.currentCamera, worldPosition) * ScreenRatio;
    }

    /// <summary>
    /// Null when the current space is not an AmateurSpaceControllor, because of the as cast.
    /// </summary>
    protected AmateurSpaceControllor VisualAmateurSpaceControllor
    {
        get
        {
            return SpaceControllor.CurrentSpace as AmateurSpaceControllor;
        }
    }

    /// <summary>
    /// Dispatches after CompleteHandler, so listeners run once teardown is done. With the
    /// auto-dispatch default left true, CompleteHandler has already dispatched, so listeners fire once.
    /// </summary>
    public void ForceCompleteStep()
    {
        CompleteHandler();
        if (!IsDelegateAutoDispatchCompleteEvent())
        {
            DispatchCompleteEvent();
        }
    }

    public GameUnit Player
    {
        get
        {
            return PlayerController.Instance.Player;
        }
    }

    public Vector3 PlayerPos
    {
        get
        {
            return MathConvert.Convert(PlayerController.Instance.VisualPosition);
        }
    }

	/// <summary>
	/// Set by SetData. Initialize, Clear and almost every Show helper read it, so it must be
	/// non-null before the first frame after Start.
	/// </summary>
	public AmateurScriptConf currentConf{
		get;
		protected set;
	}

	/// <summary>
	/// Lets Initialize run only once. Clear does not reset it, so a stopped step never initialises
	/// again.
	/// </summary>
	public bool isInitialize{
		get;
		protected set;
	}

	/// <summary>
	/// True from Initialize until Clear.
	/// </summary>
	public bool isGuiding{
		get;
		protected set;
	}

    /// <summary>
    /// 引导图文本及组件的data初始化这里
    /// </summary>
    /// <param name="conf"></param>
	public void SetData(AmateurScriptConf conf){
		currentConf = conf;
	}

	void Start(){
        // Defers Initialize by one frame, so SetData still has time to set currentConf after the
        // component is added.
        RunAtNextFrame(Initialize);
	}

    protected void RunAtNextFrame(System.Action action)
    {
        StartCoroutine(RunAtEndOfFrame(action));
    }

    ///<summary>
    ///下一帧加载函数
    ///</summary>
    private IEnumerator RunAtEndOfFrame(System.Action action)
    {
        // Resumes on the next frame's update, then runs the action if it is not null.
        yield return null;
        if (action != null)
        {
            action();
        }
    }


    protected virtual void Initialize()
    {
        if (!isInitialize)
        {
            isInitialize = true;
            isGuiding = true;
           // Casts the integer from the row to the enum. 0 maps to Standard (alpha 0.4), and Count
           // or any unnamed value leaves alpha at 0.
           SetBackgroundTransparency((EOpacityLadder)currentConf.iTransparency);
           TryToPauseGame();
            TryToPlaySound();
            AddDelegate();
        }
    }

    /// <summary>
    /// Chooses which window hook completes the step. ClickButton uses click-here and ClickAnyWhere
    /// uses click-anywhere. WaitOneWhile registers neither hook.
    /// </summary>
    private enum ECompleteType{
		ClickButton,
		ClickAnyWhere,
		WaitOneWhile
	}

    /// <summary>
    /// Starts as ClickButton, the enum's zero value. ShowInfoWindow and ShowBanner switch it to
    /// ClickAnyWhere, and ClearHighlightInternal and PreHighlight reset it to ClickButton.
    /// </summary>
    private ECompleteType m_completeType;

    /// <summary>
    /// Set only by ClickHandler and never reset afterwards, so once true it stays true.
    /// </summary>
    private bool hasClicked = false;

    /// <summary>
    /// Grows with each CloneEvent call. DispatchUIEventIfNotClick invokes it to replay the cloned
    /// handlers.
    /// </summary>
    private System.Action UIEvent;

    /// <summary>
    /// SetBackgroundTransparency turns these values into mask alphas: Transparent 0,
    /// TransparentButCanClick 0.05, Standard 0.4, Darker 0.7, Black 1. Count maps to 0.
    /// </summary>
    public enum EOpacityLadder
    {
        Standard,
        Transparent,
        TransparentButCanClick,
        Darker,
        Black,
        Count
    }

    /// <summary>
    /// Undoes the pause, sound, click hooks and highlight. Unlike CompleteHandler, it does not
    /// raise CompleteEvent or hide the skip button, the tip or the mask.
    /// </summary>
    public void Stop()
    {
        Clear();
    }

    /// <summary>
    /// Called before the mask, info frame, banner or warning shows, so that the move touch's
    /// release callback runs first.
    /// </summary>
    private void ForceReleaseMoveJoystick()
    {
        if (MoveWindow != null)
        {
            MoveWindow.TouchScript.OnReleasedCallback();
        }
    }

    protected void ForceStopAmateur()
    {
        Debug.LogError("出错强制退出");
        // Stops the whole guide through the manager, not just this step.
        AmateurManager.Instance.Amateur.Stop();
    }

    /// <summary>
    /// Order: resume the game, stop the sound, remove the click hooks, then reset the mask and
    /// highlight. Overrides should call base so these steps still run.
    /// </summary>
    protected virtual void Clear()
    {
        isGuiding = false;
        TryToResumeGame();
        TryToStopSound();
        ClearDelegate();
        ClearHighlightInternal();
    }

    void TryToPlaySound()
    {
        // The sound event is keyed by szSoundFile. An empty or null name skips both play and stop.
        if (!string.IsNullOrEmpty(currentConf.szSoundFile))
        {
            SoundManager.instance.PostEvent(currentConf.szSoundFile, null);
        }
    }

    void TryToStopSound()
    {
        if (!string.IsNullOrEmpty(currentConf.szSoundFile))
        {
            SoundManager.instance.StopEvent(currentConf.szSoundFile);
        }
    }

    void TryToPauseGame()
    {
		// Pause and resume test the same flag, so the two calls stay paired for one row.
		if (currentConf.bStopGame == 1)
		{
			CellPlayerRakNetInvoker.PauseGame();
        }
    }

    void TryToResumeGame()
    {
        if (currentConf.bStopGame == 1)
        {
            CellPlayerRakNetInvoker.ContinueGame();
        }
    }

    /// <summary>
    /// Registers the hook that matches m_completeType. It must see the same value that
    /// TryToRemoveClickEvent sees later, or the wrong hook is cleared.
    /// </summary>
    void TryToAddClickEvent()
    {
        if (m_completeType == ECompleteType.ClickButton)
        {
            AmateurManager.Instance.Amateur.WindowScript.AddClickHereEvent(ClickDelegate);
        }
        if (m_completeType == ECompleteType.ClickAnyWhere)
        {
            AmateurManager.Instance.Amateur.WindowScript.AddClickAnyWhereEvent(ClickDelegate);
        }
    }

    void TryToRemoveClickEvent()
    {
        if (m_completeType == ECompleteType.ClickButton)
        {
            AmateurManager.Instance.Amateur.WindowScript.ClearClickHereEvent();
        }
        if (m_completeType == ECompleteType.ClickAnyWhere)
        {
            AmateurManager.Instance.Amateur.WindowScript.ClearClickAnyWhereEvent();
        }
    }

    /// <summary>
    /// 单击高亮引导图后调用的函数
    /// </summary>
    protected virtual void ClickHandler()
    {
		// The flag is set before CompleteHandler, so a later DispatchUIEventIfNotClick knows the
		// player clicked and skips the replay.
		hasClicked = true;
        CompleteHandler();
    }

    protected void DispatchUIEventIfNotClick()
    {
        // Replays the cloned button actions only when the step ended without a player click, the
        // subclass delegates click events, and CloneEvent has added something.
        if (!hasClicked && IsDelegateClickEvent() && UIEvent != null)
            UIEvent();
    }


    /// <summary>
    /// Calls Clear first, so the pause, sound and click hooks are undone before CompleteEvent
    /// listeners run. It then unlocks movement, hides the skip button and tip, and hides the mask.
    /// DelayComplete calls it by name through Invoke, so renaming it breaks that call.
    /// </summary>
    public virtual void CompleteHandler()
    {
        Clear();
        if (IsDelegateAutoDispatchCompleteEvent())
        {
            DispatchCompleteEvent();
        }
        if (IsLockPlayerMove())
        {
            UnlockPlayerMove();
        }
        if (IsShowSkipButton())
        {
            AmateurManager.Instance.Amateur.WindowScript.HideSkipButton();
        }
        if (IsDelegateSpecialTip())
        {
            HideSpecialTip();
        }
        ShowGuideMask(false);
	}

    protected void DispatchCompleteEvent()
    {
        // Skips dispatch when nothing has subscribed.
        if (CompleteEvent != null)
        {
            CompleteEvent();
        }
    }

    void AddDelegate()
    {
         if (IsDelegateClickEvent())
        {
            TryToAddClickEvent();
        }
         // The tip is shown only for a positive iSpecialTip. HideSpecialTip runs for any non-zero
         // id.
         if (IsDelegateSpecialTip() && currentConf.iSpecialTip > 0)
        {
            ShowSpecialTip();
         }
        // Always called, with true or false from the hook. This also releases the move joystick.
        ShowGuideMask(IsShowGuideMask());
        if (IsLockPlayerMove())
        {
            LockPlayerMove();
        }
        if (IsShowSkipButton())
        {
            AmateurManager.Instance.Amateur.WindowScript.ShowSkipButton();
        }
    }

    void ClearDelegate()
    {
        if (IsDelegateClickEvent())
        {
           TryToRemoveClickEvent();
        }
    }

    /// <summary>
    /// Hook defaults: click hooks off, special tip on, mask on, auto-dispatch on, movement lock
    /// off, skip button on. Subclasses override these to shape the step.
    /// </summary>
    protected virtual bool IsDelegateClickEvent()
    {
        return false;
    }

    protected virtual bool IsDelegateSpecialTip()
    {
        return true;
    }

    protected virtual bool IsShowGuideMask()
    {
        return true;
    }

    protected virtual bool IsDelegateAutoDispatchCompleteEvent()
    {
        return true;
    }
	   
    protected virtual bool IsLockPlayerMove(){
        return false;
    }
    protected virtual bool IsShowSkipButton()
    {
        return true;
    }

    public virtual bool IsTimeOutSkip(){
        return true;
    }

    /// <summary>
    /// Keeps LockPlayerMove from adding DIS_MOVE twice. UnlockPlayerMove removes the state without
    /// checking it, then clears it.
    /// </summary>
    private bool bHasLock = false;
    protected void LockPlayerMove()
    {

        if (bHasLock)
            return;

        // If there is no player yet, the lock is skipped and bHasLock stays false, so a later call
        // can try again.
        if (PlayerController.Instance != null && PlayerController.Instance.Player != null)
        {
            PlayerController.Instance.Player.AddState(ActionState.DIS_MOVE);
            bHasLock = true;
        }
    }

    protected void UnlockPlayerMove()
    {
        if (PlayerController.Instance != null && PlayerController.Instance.Player != null)
        {
            PlayerController.Instance.Player.DelState(ActionState.DIS_MOVE);
            bHasLock = false;
        }
    }

    void ClearHighlightInternal()
    {
        // Returns the mask to alpha 0, strips both click hooks and hides every window element,
        // then resets the completion type.
        SetBackgroundTransparency(EOpacityLadder.Transparent);
        ClearHighlitObjs();
        m_completeType = ECompleteType.ClickButton;
    }

    protected void SetBackgroundTransparency(EOpacityLadder inLadder)
    {
        // Does nothing when the guide mask form or its transform is missing. Example: Darker sets
        // the window mask alpha to 0.7.
        if (AmateurScriptControl.FormGuideMask != null && AmateurScriptControl.FormGuideMask.transform != null)
        {
            float nAlpha = 0;

            switch (inLadder)
            {
                case EOpacityLadder.Transparent:
                    nAlpha = 0.0f;
                    break;
                case EOpacityLadder.TransparentButCanClick:
                    nAlpha = 0.05f;
                    break;
                case EOpacityLadder.Standard:
                    nAlpha = 0.4f;
                    break;
                case EOpacityLadder.Darker:
                    nAlpha = 0.7f;
                    break;
                case EOpacityLadder.Black:
                    nAlpha = 1.0f;
                    break;
            }
            AmateurManager.Instance.Amateur.WindowScript.SetMaskTransparency(nAlpha);
        }
    }

    // 推迟完成
    protected void DelayComplete(float time)
    {
        // Invoke looks the method up by name string. The time is in seconds, so DelayComplete(2)
        // completes the step two seconds later.
        Invoke("CompleteHandler", time);
    }

    /// <summary>
    /// Gathers every click action on g: UIEventTrigger and UIButton onClick lists,
    /// UIEventListener.onClick, and a UIToggle forced to true. It builds two forms: voidDelegate
    /// goes on the click-here hook, so clicking the highlight runs the real actions, and UIEvent
    /// keeps them for a later replay. A g with none of these components passes a null delegate.
    /// </summary>
    protected void CloneEvent(GameObject g)
    {
        UIEventListener.VoidDelegate voidDelegate = null;

        UIEventTrigger eventTrigger = g.GetComponent<UIEventTrigger>();
        if (eventTrigger != null)
        {
            foreach (EventDelegate del in eventTrigger.onClick)
            {
                voidDelegate += delegate(GameObject go)
                {
                    // foreach gives each iteration its own del, so each closure runs its own
                    // EventDelegate.
                    del.Execute();
                };
                UIEvent += delegate
                {
                    del.Execute();
                };
            }
        }

        UIEventListener listener = g.GetComponent<UIEventListener>();
        if (listener != null)
        {
            // This combines the onClick value as it stands now. The UIEvent lambda below reads
            // listener.onClick when it is invoked, so later changes reach only the replay.
            voidDelegate += listener.onClick;
            UIEvent += delegate
            {
                listener.onClick(g);
            }; ;
        }

        UIButton NGUIButton = g.GetComponent<UIButton>();
        if (NGUIButton != null)
        {
            foreach (EventDelegate del in NGUIButton.onClick)
            {
                voidDelegate += delegate(GameObject go)
                {
                    del.Execute();
                };

                UIEvent += delegate
                {
                    del.Execute();
                };
            }
        }

        UIToggle toggle = g.GetComponent<UIToggle>();
        if (toggle != null)
        {
            voidDelegate += delegate(GameObject go)
            {
                // Sets the toggle to true rather than flipping it, so running it twice leaves it
                // on.
                toggle.value = true;
            };
            UIEvent += delegate
            {
                toggle.value = true;
            };
        }

        AmateurManager.Instance.Amateur.WindowScript.AddClickHereEvent(voidDelegate);
    }

    

    void PreHighlight()
    {
        // Resets to button completion and clears earlier highlights and hooks.
        m_completeType = ECompleteType.ClickButton;

        ClearHighlitObjs();
    }

    protected void ShowSpecialTip()
    {
        var config = Singleton<AmateurDataManager>.instance.GetSpecialTipConfig(currentConf.iSpecialTip);
        // Lifespan is in milliseconds, so 3000 becomes 3.0 seconds. An unknown id falls back to
        // the first tip row.
        AmateurManager.Instance.Amateur.WindowScript.ShowSpecialTip(config.szTipText, config.OffsetX, config.OffsetY, config.Lifespan/1000f);
    }
    protected void HideSpecialTip()
    {
        if (currentConf.iSpecialTip != 0)
        {
            AmateurManager.Instance.Amateur.WindowScript.HideSpecialTip();
        }
    }

    void ClearHighlitObjs()
    {
        AmateurManager.Instance.Amateur.WindowScript.ClearClickAnyWhereEvent();
        AmateurManager.Instance.Amateur.WindowScript.ClearClickHereEvent();
        AmateurManager.Instance.Amateur.WindowScript.HideAllElements();
    }

    /// <summary>
    /// 添加高亮图片点击事件
    /// </summary>
    /// <param name="boolDelegate"></param>
    protected void AddHighlighterEvent(UIEventListener.BoolDelegate boolDelegate)
    {
        AmateurManager.Instance.Amateur.WindowScript.AddClickHereEvent(boolDelegate, true);
    }

    /// <summary>
    /// 显示高亮图片
    /// </summary>
    /// <param name="x"></param>
    /// <param name="y"></param>
    protected void ShowHighlighter(int x, int y)
    {
        // The arrow shows only when bNotShowArrow is 0. The highlight box is fixed at 256 by 256.
        AmateurManager.Instance.Amateur.WindowScript.ShowClickHere(x, y, this.currentConf.bNotShowArrow.Value == 0, this.currentConf.wFlipType.Value, 256, 256);
    }

    protected void ShowHighlighter()
    {
        ShowHighlighter(currentConf.OffsetHighLightX, currentConf.OffsetHighLightY);
    }

    /// <summary>
    /// 显示高亮图片
    /// </summary>
    /// <param name="g"></param>
    protected void ShowHighlighter(UITexture g, bool cloneEvent = true, GameObject eventObject = null)
    {
        // The box takes the widget's size, and then its world position is copied onto it. Events
        // are cloned from eventObject when one is given, otherwise from the widget itself.
        AmateurManager.Instance.Amateur.WindowScript.ShowClickHere(0, 0, currentConf.bNotShowArrow == 0, this.currentConf.wFlipType.Value, g.width, g.height);
        AmateurManager.Instance.Amateur.WindowScript.ClickHere.transform.position = g.transform.position;
        if (cloneEvent)
        {
            if (eventObject == null)
            {
                CloneEvent(g.gameObject);
            }
            else
            {
                CloneEvent(eventObject);
            }
        }
    }

    //牵涉改Prefab宽高，代码卡起来
    protected void ShowHighlighter(UISprite g, int width, int height, bool cloneEvent = true, GameObject eventObject = null)
    {
        // The width and height passed in replace the sprite's own size.
        AmateurManager.Instance.Amateur.WindowScript.ShowClickHere(0, 0, currentConf.bNotShowArrow == 0, this.currentConf.wFlipType.Value, width,height);
        AmateurManager.Instance.Amateur.WindowScript.ClickHere.transform.position = g.transform.position;
        if (cloneEvent)
        {
            if (eventObject == null)
            {
                CloneEvent(g.gameObject);
            }
            else
            {
                CloneEvent(eventObject);
            }
        }
    }

    protected void ShowHighlighter(UISprite g, bool cloneEvent = true, GameObject eventObject = null)
    {
        AmateurManager.Instance.Amateur.WindowScript.ShowClickHere(0, 0, currentConf.bNotShowArrow == 0, this.currentConf.wFlipType.Value, g.width, g.height);
        AmateurManager.Instance.Amateur.WindowScript.ClickHere.transform.position = g.transform.position;
        if (cloneEvent)
        {
            if (eventObject == null)
            {
                CloneEvent(g.gameObject);
            }
            else
            {
                CloneEvent(eventObject);
            }
        }
    }

    protected void ShowGuideMask(bool visible)
    {
        // Releases the joystick on both show and hide.
        ForceReleaseMoveJoystick();
        AmateurManager.Instance.Amateur.WindowScript.SetMaskEnable(visible);
    }

    /// <summary>
    /// 显示任意点击
    /// </summary>
    protected void ShowHighlighterAnyWhere()
    {
        AmateurManager.Instance.Amateur.WindowScript.ShowClickAnyWhereText();
        AmateurManager.Instance.Amateur.WindowScript.AddClickAnyWhereEvent(ClickDelegate, true);
    }

    protected void AddClickAnyWhereDelegate()
    {
        AmateurManager.Instance.Amateur.WindowScript.AddClickAnyWhereEvent(ClickDelegate, true);
    }
    /// <summary>
    /// 隐藏任意点击
    /// </summary>
    protected void HideHighlighterAnyWhere()
    {
        AmateurManager.Instance.Amateur.WindowScript.HideClickAnyWhereText();
    }

    protected void HideHighlighterAndText()
    {
        AmateurManager.Instance.Amateur.WindowScript.HideClickHere();
        AmateurManager.Instance.Amateur.WindowScript.HideSpecialTip();
    }

    protected void HideExtraPicture()
    {
        AmateurManager.Instance.Amateur.WindowScript.HideExtraPicture();
    }

    //Texture
    protected void ShowInfoFrame()
    {
        ForceReleaseMoveJoystick();
        // Param0 is the delay, in seconds, before tapping anywhere is allowed.
        ShowInfoWindow(currentConf.Param0);
    }

    protected void ShowInfoWindow(float delayClickAnywhere)
    {
        m_completeType = ECompleteType.ClickAnyWhere;
        // The delay has a floor of 0.2 seconds: 0 becomes 0.2, and 1.5 stays 1.5.
        Invoke("ShowHighlighterAnyWhere", delayClickAnywhere > 0.2f ? delayClickAnywhere : 0.2f);

        // A title that is not blank after trimming gives a text window. Otherwise, the texture
        // named by szTextureFile, lower-cased, is loaded and shown in the callback.
        if(!string.IsNullOrEmpty(currentConf.szTitle.Trim()))
        {
            AmateurManager.Instance.Amateur.WindowScript.ShowInfoWindow(currentConf.Name, currentConf.szTitle, currentConf.Param2, currentConf.Param3);
            ShowExtraPicture(currentConf.Param1);
        }
        else
        {
            ResourceRequest<Texture2D> request = new ResourceRequest<Texture2D>();
            request.Start(InfoFrameAssetPath, currentConf.szTextureFile.ToLower(), true, OnInfoFrameTextureLoadedCallback, UnityAssisstant.GROUP_PRO);
            _infoResourceObjectList.Attach(request);
        }
    }

    /// <summary>
    /// Shared by the info, banner and prefab loads. Each load callback clears the whole list, not
    /// only its own request.
    /// </summary>
    readonly ResourceRequestList _infoResourceObjectList = new ResourceRequestList();
    private void OnInfoFrameTextureLoadedCallback(ResourceRequestInterface request)
    {
        var tmp = request as ResourceRequest<Texture2D>;
        // TObject is read before End is called on the request.
        var texture = tmp.TObject;
        request.End();
        _infoResourceObjectList.Clear();
        AmateurManager.Instance.Amateur.WindowScript.ShowInfoWindow(currentConf.Name, texture, currentConf.Param2, currentConf.Param3);
        ShowExtraPicture(currentConf.Param1);
    }

    protected void ShowExtraPicture(int index)
    {
        // Only index 1 shows a picture. Any other value does nothing.
        switch (index)
        {
			case 1:
            AmateurManager.Instance.Amateur.WindowScript.ShowExtraPicture("UIAmateurAtlas", "DaJi", -680, 46);
            break;
        }
    }

    protected void HideInfoFrame()
    {
        AmateurManager.Instance.Amateur.WindowScript.HideInfoWindow();
    }

    //Banner
    protected void ShowBanner()
    {
        ForceReleaseMoveJoystick();
        // Param0 is the tap-anywhere delay, with the same 0.2-second floor as the info window.
        ShowBanner(currentConf.Param0);
    }

    protected void ShowBanner(float delayClickAnywhere)
    {
        m_completeType = ECompleteType.ClickAnyWhere;
        Invoke("ShowHighlighterAnyWhere", delayClickAnywhere > 0.2f ? delayClickAnywhere : 0.2f);

        ResourceRequest<Texture2D> request = new ResourceRequest<Texture2D>();
        // Always loads a texture from the banner folder, whatever the title holds.
        request.Start("uiresource/textures/newbieguide/banner", currentConf.szTextureFile.ToLower(), true, OnBannerTextureLoadedCallback, UnityAssisstant.GROUP_PRO);
        _infoResourceObjectList.Attach(request);
    }

    private void OnBannerTextureLoadedCallback(ResourceRequestInterface request)
    {
        var tmp = request as ResourceRequest<Texture2D>;
        var texture = tmp.TObject;
        request.End();
        _infoResourceObjectList.Clear();
        AmateurManager.Instance.Amateur.WindowScript.ShowBannerDialog(texture);
    }

    protected void HideBanner()
    {
        AmateurManager.Instance.Amateur.WindowScript.HideBannerDialog();
    }

    //Warning
    protected void ShowWarning()
    {
        ForceReleaseMoveJoystick();
        // Param0 and Param1 give the position, szTitle the text and Param2 the delay.
        // m_completeType is left as it is.
        ShowWarning(currentConf.Param0, currentConf.Param1, currentConf.szTitle, currentConf.Param2);
    }

    protected void ShowWarning(int x, int y, string content, float delayClickAnywhere)
    {
        Invoke("ShowHighlighterAnyWhere", delayClickAnywhere > 0.2f ? delayClickAnywhere : 0.2f);

        AmateurManager.Instance.Amateur.WindowScript.ShowWarningTip(content, x, y);
    }

    protected void HideWarning()
    {
        AmateurManager.Instance.Amateur.WindowScript.HideWarningTip();
    }


    // static shared data
    static public GameObject AmateurPrefab
    {
        get;
        private set;
    }

    protected void CheckPrefabRes()
    {
        // If the instance already exists, OnLoadPrefabRes runs right away. Otherwise it runs from
        // the load callback.
        if (AmateurPrefab != null)
        {
            OnLoadPrefabRes();
            return;
        }
        ResourceRequest<GameObject> request = new ResourceRequest<GameObject>();
        request.Start(NEWBIE_GUIDE_PREFABS.Path, NEWBIE_GUIDE_PREFABS.File, true, OnPrefabResLoadedCallback, UnityAssisstant.GROUP_PRO);
        _infoResourceObjectList.Attach(request);
    }

    private void OnPrefabResLoadedCallback(ResourceRequestInterface request)
    {
        var tmp = request as ResourceRequest<GameObject>;
        AmateurPrefab = Instantiate(tmp.TObject) as GameObject;
        request.End();
        _infoResourceObjectList.Clear();
        OnLoadPrefabRes();
    }

    protected virtual void OnLoadPrefabRes()
    {
    
    }

    void DestroyPrefabRes()
    {
        if (AmateurPrefab != null)
            Destroy(AmateurPrefab);
    }

    void SetVisible(string objectName, bool visible)
    {
        GameObject target = UnityAssisstant.GetChild(AmateurPrefab, objectName);
        target.SetActive(visible);
    }

    /// <summary>
    /// Path and file of the shared guide prefab that CheckPrefabRes loads.
    /// </summary>
    public readonly PathFileStruct NEWBIE_GUIDE_PREFABS = new PathFileStruct("uiresource/prefabs/sceneprefabs", "newbieguideprefabs");

    /// <summary>
    /// Index 0 maps to physical attack and 1 to 3 map to the three magic attack states. Other
    /// indexes do nothing. The HasState checks mean each state is added or removed at most once.
    /// </summary>
    void SetSkillEnable(int i, bool bEnable)
    {
        switch(i)
        {
            case 0:
                if (bEnable)
                {
                    EnableAttack();
                }
                else
                {
                    DisableAttack();
                }
                break;
            case 1:
                if (bEnable)
                {
                    if (Player.HasState(ActionState.DIS_MAGIC_ATTACK1))
                    {
                        Player.DelState(ActionState.DIS_MAGIC_ATTACK1);
                    }
                }
                else
                {
                    if (!Player.HasState(ActionState.DIS_MAGIC_ATTACK1))
                    {
                        Player.AddState(ActionState.DIS_MAGIC_ATTACK1);
                    }
                }

                break;
            case 2:
                if (bEnable)
                {
                    if (Player.HasState(ActionState.DIS_MAGIC_ATTACK2))
                    {
                        Player.DelState(ActionState.DIS_MAGIC_ATTACK2);
                    }
                }
                else
                {
                    if (!Player.HasState(ActionState.DIS_MAGIC_ATTACK2))
                    {
                        Player.AddState(ActionState.DIS_MAGIC_ATTACK2);
                    }
                }
                break;
            case 3:
                if (bEnable)
                {

                    if (Player.HasState(ActionState.DIS_MAGIC_ATTACK3))
                    {
                        Player.DelState(ActionState.DIS_MAGIC_ATTACK3);
                    }
                }
                else
                {
                    if (!Player.HasState(ActionState.DIS_MAGIC_ATTACK3))
                    {
                        Player.AddState(ActionState.DIS_MAGIC_ATTACK3);
                    }
                }
                break;
        }
    }

    public void EnableAllSkill()
    {
        for (int i = 0; i < 4; ++i)
        {
            SetSkillEnable(i, true);
        }
    }

    /// <summary>
    /// Example: index 2 enables skill 2 and disables 0, 1 and 3. An index outside 0 to 3 disables
    /// all four.
    /// </summary>
    public void EnableSkillOnly(int index)
    {
        for (int i = 0; i < 4; ++i)
        {
            if (index == i)
            {
                SetSkillEnable(i, true);
            }
            else
            {
                SetSkillEnable(i, false);
            }
        }
    }


    void EnableAttack()
    {
        if (Player.HasState(ActionState.DIS_PHYSICS_ATTACK))
        {
            Player.DelState(ActionState.DIS_PHYSICS_ATTACK);
        }
    }

    void DisableAttack()
    {
        if (!Player.HasState(ActionState.DIS_PHYSICS_ATTACK))
        {
            Player.AddState(ActionState.DIS_PHYSICS_ATTACK);
        }
    }

    public void SetIsHaveSkillCD(bool isHaveCD)
    {
        // Inverts the flag: passing true turns CancelCD off, so cooldowns apply.
        SkillSpell.CancelCD = !isHaveCD;
    }
}
