/*
 * Gives setters for a centred message window. SetMsg writes text into whichever label it is
 * passed, and the position and alpha tweens can have their durations changed and be rewound to
 * their start.
 */
using UnityEngine;

public class UICenterMessageWindow : UIBaseWindow
{
    public TweenPosition PositionMsg;
    public TweenAlpha AlphaMsg;
    public UILabel CenterMsg;
    public UILabel TweenCenterMsg;


    public UICenterMessageWindow()
    {
    }

    /// <summary>
    /// Initialize this instance.
    /// </summary>
    public override void Initialize()
    {
        base.Initialize();
    }

    public void SetMsg(UILabel label, string msg)
    {
        label.text = msg;
    }

    public void SetPosTweenDuration(float duration)
    {
        PositionMsg.duration = duration;
    }

    public void SetAlphaTweenDuration(float duration)
    {
        AlphaMsg.duration = duration;
    }

    public void ResetPositionTween()
    {
        PositionMsg.ResetToBeginning();
    }

    public void ResetAlphaTween()
    {
        AlphaMsg.ResetToBeginning();
    }


}
