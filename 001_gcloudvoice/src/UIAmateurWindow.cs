/*
 * Shows tutorial guidance on screen: a clickable mask, a pointing click-here marker, an info
 * window holding text or a picture, tip and warning banners, an extra sprite and a skip button.
 * Initialize binds the skip button and hides everything. Guide scripts then call the Show and Hide
 * pairs and attach their own click handlers to the marker or the mask. SetBG picks the mask
 * texture and opacity by mode. The info window and the extra sprite open and close with tweens
 * whose finish callbacks are cleared on show and set on hide.
 */
using UnityEngine;

public class UIAmateurWindow : UIBaseWindow
{
    public UIPanel RootPanel;


    //Click anywhere to continue. Usually in a info window.
    public GameObject BG;

    //Click Here to conutinue.
    public GameObject ClickHere;

    //下面的箭头，可以隐藏掉。
    public GameObject HandArrow;

    public GameObject ClickAnyWhereText;

    //指导信息窗口,标题。
    public UILabel InfoTitle;

    //信息窗口内容,文字方式。
    public UILabel InfoContent;

    //中间字幕，提示横幅
    public UILabel SpecialTipText;

    //信息横幅内容,按图片方式。
    public UITexture InfoTexture;

    public UISprite ExtraSprite;

    public UITexture BannerTexture;

    public UILabel WarningTipText;

    public GameObject WarningTip;


    public UIButton SkipBtn;

    public GameObject Remark;
    public UILabel RemarkText;


    /// <summary>
    /// The tip label's parent holds the whole tip, so showing, hiding and positioning act on the
    /// parent.
    /// </summary>
    public GameObject GuideTextObject
    {
        get { return SpecialTipText.transform.parent.gameObject; }
    }

    /// <summary>
    /// The info picture's parent is the frame that gets scaled by the tween and resized by
    /// SetInfoFrameSize.
    /// </summary>
    public GameObject InfoFrameObject
    {
        get { return InfoTexture.transform.parent.gameObject; }
    }
    public UITexture InfoFrameTexture
    {
        get
        {
            return InfoFrameObject.GetComponent<UITexture>();
        }
    }

    /// <summary>
    /// SetBG reads index 0 for mode 0 and index 1 for modes 1 to 3, so at least two textures are
    /// needed.
    /// </summary>
    public Texture2D[] BGTextures;
    

	static Vector3 s_FlipNone = Vector3.one;
	/// <summary>
	/// A negative axis scale mirrors the marker; ShowClickHere picks one of these four.
	/// </summary>
	static Vector3 s_FlipX = new Vector3(-1, 1, 1);
	static Vector3 s_FlipY = new Vector3(1, -1, 1);
	static Vector3 s_FlipXY = new Vector3(-1, -1, 1);


    /// <summary>
    /// 初始化界面
    /// </summary>
    public override void Initialize()
    {
        base.Initialize();

        //绑定各个按钮事件
        SkipBtn.onClick.Add(new EventDelegate(AmateurManager.Instance.ForceCompleteAmateur));

        //初始化界面呈现
        HideAllElements();
    }

    public void HideAllElements()
    {
        HideInfoWindow();
        HideWarningTip();
        HideBannerDialog();
        HideClickHere();
        HideExtraPicture();
        HideSpecialTip();
        HideClickAnyWhereText();
        // Mode 2 leaves a half-transparent mask before it is hidden, and that is what a later
        // SetMaskEnable(true) shows.
        SetBG(2);
        SetMaskEnable(false);
    }

    //绑定各类按钮事件
    //Click here执行事件。多个事件，清空当前绑定
    public void AddClickHereEvent(UIEventListener.BoolDelegate pressEvent,bool clearOld)
    {
        // With clearOld, the new handler replaces all press handlers; otherwise it is appended to
        // them.
        if (clearOld)
        {
            ClickHere.GetComponent<UIEventListener>().onPress = pressEvent;
        }
        else
        {
            ClickHere.GetComponent<UIEventListener>().onPress += pressEvent;
        }
    }

    //Click here执行事件。多个事件，清空当前绑定
    public void AddClickHereEvent(UIEventListener.VoidDelegate clickEvent, bool clearOld = false)
    {
        if (clearOld)
        {
            ClickHere.GetComponent<UIEventListener>().onClick = clickEvent;
        }
        else
        {
            ClickHere.GetComponent<UIEventListener>().onClick += clickEvent;
        }
    }

    /// <summary>
    /// Removes both the click and the press handlers from the marker.
    /// </summary>
    public void ClearClickHereEvent()
    {
        ClickHere.GetComponent<UIEventListener>().onClick = null;
        ClickHere.GetComponent<UIEventListener>().onPress = null;
    }

    public void AddClickAnyWhereEvent(UIEventListener.VoidDelegate clickEvent, bool clearOld = false)
    {
        if (clearOld)
        {
            BG.GetComponent<UIEventListener>().onClick = clickEvent;
        }
        else
        {
            BG.GetComponent<UIEventListener>().onClick += clickEvent;
        }

    }

    public void ClearClickAnyWhereEvent()
    {
        BG.GetComponent<UIEventListener>().onClick = null;
    }





    //显示Click here指示图标.角落应有个箭头指示，默认需要箭头。
    public void ShowClickHere(int x, int y, bool arrowVisible, int FlipType = 0, int width = 256, int height = 256)
    {
        ClickHere.transform.localPosition = GetLocalPosition(x, y);
        ClickHere.SetActive(true);

        UITexture tempTex = ClickHere.GetComponent<UITexture>();
        tempTex.height = height;
        tempTex.width = width;


        HandArrow.SetActive(arrowVisible);

		// FlipType 1 mirrors x, 2 mirrors y and 3 mirrors both; any other value shows the marker
		// unmirrored.
		switch (FlipType)
		{
			case 0:
				ClickHere.transform.localScale = s_FlipNone;
				break;
			case 1:
				ClickHere.transform.localScale = s_FlipX;
				break;
			case 2:
				ClickHere.transform.localScale = s_FlipY;
				break;
			case 3:
				ClickHere.transform.localScale = s_FlipXY;
				break;
			default:
				ClickHere.transform.localScale = s_FlipNone;
				break;
		}


    }

    public void HideClickHere()
    {
        ClickHere.SetActive(false);
    }

    public void ShowClickAnyWhereText()
    {
        ClickAnyWhereText.SetActive(true);
    }

    public void HideClickAnyWhereText()
    {
        ClickAnyWhereText.SetActive(false);
    }


    //====================================================
    //计算坐标
    public static Vector3 GetLocalPosition(int x, int y)
    {
        return new Vector3(x, y, 0);
    }


    /// <summary>
    /// Activates the mask and changes only its opacity, keeping the current texture.
    /// </summary>
    public void SetMaskTransparency(float opacity)
    {
        BG.SetActive(true);
        BG.GetComponent<UITexture>().alpha = opacity;
    }

    public void SetMaskEnable(bool bEnable)
    {
        BG.SetActive(bEnable);
    }

    //中间字幕，提示横幅
    public void ShowSpecialTip(string content, int x, int y, float timespan = 0)
    {
        SpecialTipText.text = content;
        GuideTextObject.transform.localPosition = GetLocalPosition(x, y);
        GuideTextObject.SetActive(true);


        // Only spans above half a second schedule an automatic hide by method name; a span of 0
        // leaves the tip up until HideSpecialTip.
        if (timespan > 0.5f)
        {
            Invoke("HideSpecialTip", timespan);
        }
    }

    public void HideSpecialTip()
    {
        GuideTextObject.SetActive(false);
    }

    public void ShowInfoWindow(string caption,Texture2D texture,int bgMode, int sizeMode)
    {
        // A null texture keeps the previous picture and only logs a warning.
        if (texture != null)
        {
            InfoTexture.mainTexture = texture;
        }
        else
        {
            Debug.LogWarning("ShowInfoTexture 载入的图片是Null");
        }
        //set the title
        InfoTitle.text = caption;

        //display the texture mode.
        InfoContent.gameObject.SetActive(false);
        // Picture mode hides the text label; the string overload does the reverse.
        InfoTexture.gameObject.SetActive(true);

        //设置一下BG
        SetBG(bgMode);
        SetInfoFrameSize(sizeMode);

        ShowInfoWindow();

    }

    //显示信息窗口:大小
    public void ShowInfoWindow(string caption, string content, int bgMode, int sizeMode)
    {
        //set the title
        InfoTitle.text = caption;
        InfoContent.text = content;

        //display the texture mode.
        InfoContent.gameObject.SetActive(true);
        InfoTexture.gameObject.SetActive(false);

        //设置一下BG
        SetBG(bgMode);
        SetInfoFrameSize(sizeMode);

        ShowInfoWindow();
    }


    void SetBG(int bgMode)
    {
        UITexture myUITex = BG.GetComponent<UITexture>();

        // Mode 0 uses texture 0 fully opaque, 1 uses texture 1 opaque, 2 uses texture 1 at half
        // opacity and 3 uses texture 1 fully transparent. Any other mode leaves the mask
        // unchanged.
        if (bgMode == 0)
        {
            myUITex.mainTexture = BGTextures[0];
            myUITex.alpha = 1;
        }

        if (bgMode == 1)
        {
            myUITex.mainTexture = BGTextures[1];
            myUITex.alpha = 1;
        }

        if (bgMode == 2)
        {
            myUITex.mainTexture = BGTextures[1];
            myUITex.alpha = 0.5f;
        }

        if (bgMode == 3)
        {
            myUITex.mainTexture = BGTextures[1];
            myUITex.alpha = 0;
        }
    }


    void SetInfoFrameSize(int sizeMode)
    {
        // Sizes other than 0 and 1 keep the frame's current size.
        if (sizeMode == 0)
        {
            InfoFrameTexture.width = 1750;
            InfoFrameTexture.height = 950;
        }

        if (sizeMode == 1)
        {
            InfoFrameTexture.width = 1400;
            InfoFrameTexture.height = 750;
        }
    }

    void ShowInfoWindow()
    {
        InfoFrameObject.SetActive(true);

        TweenScale TW = InfoFrameObject.GetComponent<TweenScale>();
		// Drops the deactivating callback that HideInfoWindow registered; left in place, it would
		// also run when this forward tween finishes and hide the window again.
		TW.onFinished.Clear();

        // Resets the extra sprite's slide tween to its start position without playing it.
        ExtraSprite.GetComponent<TweenPosition>().ResetToBeginning();
        TW.PlayForward();

    }


    public void HideInfoWindow()
    {
        TweenScale TW = InfoFrameObject.GetComponent<TweenScale>();

        // Registers a callback that deactivates the frame when the reverse tween finishes.
        TW.SetOnFinished(() =>
        {
            InfoFrameObject.gameObject.SetActive(false);
        });

        TW.PlayReverse();
        // The mask returns to mode 2, and the frame is also deactivated right away below.
        SetBG(2);
        InfoFrameObject.SetActive(false);
    }


    //=========================================
    public void ShowExtraPicture(string atlasName, string spriteName, float x, float y)
    {
        ExtraSprite.transform.localPosition = new Vector3(x, y, 0);
        ExtraSprite.atlas = UIResourceController.Instance.GetAtlas(atlasName);
        ExtraSprite.spriteName = spriteName;
        // Sizes the sprite to its atlas image before it is shown.
        ExtraSprite.MakePixelPerfect();
        ExtraSprite.gameObject.SetActive(true);

        //动画效果。
        ExtraSprite.GetComponent<TweenPosition>().onFinished.Clear();
        // The finish callback was cleared just above, so a deactivating callback left by
        // HideExtraPicture cannot hide the sprite when this slide ends.
        ExtraSprite.GetComponent<TweenPosition>().ResetToBeginning();
        ExtraSprite.GetComponent<TweenPosition>().PlayForward();


    }

    public void HideExtraPicture()
    {
        TweenPosition TP = ExtraSprite.GetComponent<TweenPosition>();

        // Same pattern as HideInfoWindow: deactivate when the reverse slide ends, and also
        // deactivate immediately below.
        TP.SetOnFinished(() =>
        {
            ExtraSprite.gameObject.SetActive(false);
        });

        TP.PlayReverse();

        ExtraSprite.gameObject.SetActive(false);

    }


    public void ShowBannerDialog(Texture2D texture)
    {
        // As in ShowInfoWindow, a null texture keeps the previous banner, and the banner is shown
        // either way.
        if (texture != null)
        {
            BannerTexture.mainTexture = texture;
            BannerTexture.MakePixelPerfect();
        }
        else
        {
            Debug.LogWarning("ShowBannerDialog载入的图片是null");
        }

        BannerTexture.gameObject.SetActive(true);
    }


    public void HideBannerDialog()
    {
        BannerTexture.gameObject.SetActive(false);
    }

    //错误提示
    public void ShowWarningTip(string content, int x, int y)
    {
        // Positions are local to the window, with z fixed at 0 by GetLocalPosition.
        WarningTip.transform.localPosition = GetLocalPosition(x, y);
        WarningTip.gameObject.SetActive(true);
        WarningTipText.text = content;

    }

    public void HideWarningTip()
    {
        WarningTip.gameObject.SetActive(false);
    }

    //跳过按钮
    public void ShowSkipButton()
    {
        // Clicking it runs the force-complete call bound in Initialize.
        SkipBtn.gameObject.SetActive(true);
    }

    public void HideSkipButton()
    {
        SkipBtn.gameObject.SetActive(false);
    }
}
