using UnityEngine;

/// <summary>
/// Tween the UI panel's clipping rectangle's offset.
/// </summary>

[RequireComponent(typeof(UIPanel))]
public class TweenPanelOffsetX : UITweener
{
    private UIPanel mPanel;

    public int from = 100;
    public int to = 100;

    public UIPanel Panel
    {
        get
        {
            // The panel is looked up once and forced to soft clipping on first use.
            if (mPanel == null)
            {
                mPanel = GetComponent<UIPanel>();
                mPanel.clipping = UIDrawCall.Clipping.SoftClip;
            }
            return mPanel;
        }
    }

    /// <summary>
    /// Tween's current value.
    /// </summary>

    public float value { get { return Panel.baseClipRegion.x; } set { Vector4 v = Panel.baseClipRegion; Panel.baseClipRegion = new Vector4(value, v.y, v.z, v.w); } }

    /// <summary>
    /// Tween the value.
    /// </summary>

    protected override void OnUpdate(float factor, bool isFinished) { value = from * (1f - factor) + to * factor; }
}
