// Stands in for NGUI's UIScrollView: drags its panel's content under the clip region and measures it.
using UnityEngine;

/// <summary>
/// A scroll view lives on the panel whose content it moves; adding one adds the panel.
/// </summary>
[RequireComponent(typeof(UIPanel))]
public class UIScrollView : MonoBehaviour
{
    public enum Movement
    {
        Horizontal,
        Vertical,
    }

    public delegate void OnDragNotification();

    public Movement movement = Movement.Horizontal;
    public OnDragNotification onDragFinished;

    UIPanel _panel;

    public UIPanel panel
    {
        get
        {
            if (_panel == null)
            {
                _panel = GetComponent<UIPanel>();
            }
            return _panel;
        }
    }

    /// <summary>
    /// Box around the active widgets below the scroll view, in its own space.
    /// </summary>
    public Bounds bounds
    {
        get
        {
            UIWidget[] widgets = GetComponentsInChildren<UIWidget>();
            if (widgets.Length == 0)
            {
                return new Bounds(Vector3.zero, Vector3.zero);
            }
            Bounds b = new Bounds(Corner(widgets[0], 0f), Vector3.zero);
            for (int i = 0; i < widgets.Length; i++)
            {
                b.Encapsulate(Corner(widgets[i], 0f));
                b.Encapsulate(Corner(widgets[i], 1f));
            }
            return b;
        }
    }

    Vector3 Corner(UIWidget w, float side)
    {
        Vector2 po = w.pivotOffset;
        Vector3 local = new Vector3((side - po.x) * w.width, (side - po.y) * w.height, 0f);
        return transform.InverseTransformPoint(w.transform.TransformPoint(local));
    }

    /// <summary>
    /// Moves the content; the clip offset moves the other way so the visible area stays put.
    /// </summary>
    void MoveRelative(Vector3 relative)
    {
        transform.localPosition += relative;
        if (panel != null)
        {
            Vector2 co = panel.clipOffset;
            panel.clipOffset = new Vector2(co.x - relative.x, co.y - relative.y);
        }
    }

    /// <summary>
    /// Brings the content's start (left edge, or top edge when vertical) to the clip region's start.
    /// </summary>
    public void ResetPosition()
    {
        if (panel == null)
        {
            return;
        }
        Bounds b = bounds;
        Vector4 clip = panel.baseClipRegion;
        Vector2 co = panel.clipOffset;
        if (movement == Movement.Horizontal)
        {
            MoveRelative(new Vector3(clip.x + co.x - clip.z * 0.5f - b.min.x, 0f, 0f));
        }
        else
        {
            MoveRelative(new Vector3(0f, clip.y + co.y + clip.w * 0.5f - b.max.y, 0f));
        }
    }

    void OnDrag(Vector2 delta)
    {
        MoveRelative(movement == Movement.Horizontal ? new Vector3(delta.x, 0f, 0f) : new Vector3(0f, delta.y, 0f));
    }

    void OnDragEnd()
    {
        if (onDragFinished != null)
        {
            onDragFinished();
        }
    }
}
