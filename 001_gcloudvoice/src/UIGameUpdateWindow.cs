/*
 * Bottom popup in the game scene whose three button handlers each forward a click to an optional
 * delegate assigned by the owner, doing nothing when that delegate is null. The progress slider,
 * version labels, state text and message box are public fields for outside code to fill; nothing
 * here writes them.
 */
using UnityEngine;

/// <summary>
/// 游戏场景中底部出来的提示框
/// </summary>
public class UIGameUpdateWindow : UIBaseWindow
{
    /// <summary>
    /// Assigned by the owning code; leaving one null turns the matching button into a no-op.
    /// </summary>
    public UIDelegate.Dele OnBtnYesCallback;
    public UIDelegate.Dele OnBtnNoCallback;
    public UIDelegate.Dele OnBtnEnterGameCallback;

    #region 编辑器公开属性

    public UIButton BtnDirectEnterGame;
    public UISlider ProgressSlider;
    public UILabel AppVersions;
    public UILabel ResVersions;
    public UILabel StateInfo;
    public UILabel NetworkSpeed;

    public GameObject UpdateMessageBox;
    public UILabel MessageLabel;
    public UIButton BtnYes;
    public UILabel YesLabel;
    public UIButton BtnNo;
    public UILabel NoLabel;
    public UISprite Indicater;

    #endregion
    public override void Initialize()
    {
        base.Initialize();
    }

    /// <summary>
    /// 点击“确定”
    /// </summary>
    public void OnBtnYesMsg()
    {
        if (OnBtnYesCallback != null)
        {
            OnBtnYesCallback();
        }
    }

    /// <summary>
    /// 点击“取消”
    /// </summary>
    public void OnBtnNoMsg()
    {
        if (OnBtnNoCallback != null)
        {
            OnBtnNoCallback();
        }
    }

    /// <summary>
    /// 点击“直接进入游戏”
    /// </summary>
    public void OnBtnDirectEnterGame()
    {
        if (OnBtnEnterGameCallback != null)
        {
            OnBtnEnterGameCallback();
        }
    }
}
