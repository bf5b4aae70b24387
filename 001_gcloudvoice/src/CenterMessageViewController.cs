/// <summary>
/// Shows a centred message in one of two animated styles, a position tween or an alpha tween. Each
/// Add method wraps the text in colour flags, sets that tween's duration, writes the text into the
/// matching label and plays the tween forward; the reset methods ask the window to rewind either
/// tween.
/// </summary>
public class CenterMessageViewController : ViewController
{
    public UICenterMessageWindow WindowScript
    {
        get
        {
            return GetScript<UICenterMessageWindow>();
        }
    }
    public override bool Start()
    {
        LoadProperty.ResourceName = UIResourceName.WIN_CenterMsg;
        return base.Start();
    }
    /// <summary>
    /// No window events are handled, so registration and unregistration do nothing.
    /// </summary>
    protected override void RegisterEventCallback()
    {
    }
    protected override void UnregisterAllCallback()
    {
    }
    public void AddTweenPosMsg(string msg, string color, float duration)
    {
        msg = ColorUtil.FLAG_L + color + ColorUtil.FLAG_R + msg + ColorUtil.END_FLAG;
        WindowScript.SetPosTweenDuration(duration);
        WindowScript.SetMsg(WindowScript.TweenCenterMsg, msg);
        WindowScript.PositionMsg.PlayForward();
    }
    public void AddTweenAlphaMsg(string msg, string color, float duration)
    {
        msg = ColorUtil.FLAG_L + color + ColorUtil.FLAG_R + msg + ColorUtil.END_FLAG;
        WindowScript.SetAlphaTweenDuration(duration);
        WindowScript.SetMsg(WindowScript.CenterMsg, msg);
        WindowScript.AlphaMsg.PlayForward();
    }
    public void RestPositionTween()
    {
        WindowScript.ResetPositionTween();
    }
    public void ResetAlphaTween()
    {
        WindowScript.ResetAlphaTween();
    }
}
