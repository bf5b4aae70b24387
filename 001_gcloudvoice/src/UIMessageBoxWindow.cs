/*
 * General message box with a title, body text and up to two buttons whose clicks go to assigned
 * callbacks. SetBtnsVisual both shows or hides the buttons and repositions them for the
 * combination shown. PlayTween restarts the scale and alpha entrance animation.
 */
using UnityEngine;

public class UIMessageBoxWindow : UIBaseWindow 
{
    public UIDelegate.Dele OnCancelClickCallback;
    public UIDelegate.Dele OnApplyClickCallback;
    public GameObject BtnCancel;
    public GameObject BtnApply;
    public UILabel Title;
    public UILabel Text;
    public TweenScale MessageTweenScale;
    public TweenAlpha MessageTweenAlpha;

    /// <summary>
    /// Both buttons sit at x = -172 and 172 when shown together; a single button is centred at x =
    /// 0, all at y = -127.
    /// </summary>
    private Vector3 _leftBtnPos = new Vector3(-172, -127);
    private Vector3 _rightBtnPos = new Vector3(172, -127);
    private Vector3 _midBtnPos = new Vector3(0.0f, -127.0f);
    public void SetData(string title, string text)
    {
        Title.text = title;
        Text.text = text;
    }

    public void BtnCancelClickMsg()
    {
        if (OnCancelClickCallback != null)
        {
            OnCancelClickCallback();
        }
    }
    public void BtnYesClickMsg()
    {
        if (OnApplyClickCallback != null)
        {
            OnApplyClickCallback();
        }
    }

    /// <summary>
    /// Both tweens are reset before playing so that each new box animates from the start again.
    /// </summary>
    public void PlayTween()
    {
        MessageTweenScale.ResetToBeginning();
        MessageTweenAlpha.ResetToBeginning();
        MessageTweenScale.PlayForward();
        MessageTweenAlpha.PlayForward();
    }

    /// <summary>
    /// With both buttons visible, Apply goes right and Cancel left; with one, it is centred. With
    /// neither, positions are left as they were.
    /// </summary>
    public void SetBtnsVisual(bool applyVisual , bool cancelVisual)
    {
        UIHelp.UpdateObjectVisible(BtnApply, applyVisual);
        UIHelp.UpdateObjectVisible(BtnCancel, cancelVisual);
        if (applyVisual && cancelVisual)
        {
            BtnApply.transform.localPosition = _rightBtnPos;
            BtnCancel.transform.localPosition = _leftBtnPos;
        }
        else if (applyVisual)
        {
            BtnApply.transform.localPosition = _midBtnPos;
        }
        else if (cancelVisual)
        {
            BtnCancel.transform.localPosition = _midBtnPos;
        }
    }
}
