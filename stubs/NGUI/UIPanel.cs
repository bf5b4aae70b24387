// Stands in for NGUI's UIPanel: depth, alpha and the clip region of the widgets below it.
using UnityEngine;

public class UIPanel : UIRect
{
    public int depth;
    public UIDrawCall.Clipping clipping = UIDrawCall.Clipping.None;
    /// <summary>
    /// Clip rectangle in the panel's space: x, y centre, z width, w height.
    /// </summary>
    public Vector4 baseClipRegion;
    /// <summary>
    /// Shift of the clip region, kept opposite to the panel's own moves so the clip stays in place.
    /// </summary>
    public Vector2 clipOffset;

    float _alpha = 1f;

    public override float alpha
    {
        get { return _alpha; }
        set { _alpha = Mathf.Clamp(value, 0f, 1f); }
    }
}
