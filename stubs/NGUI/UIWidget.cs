// Stands in for NGUI's UIWidget: a rectangle with size, pivot, depth and colour; nothing is drawn.
using UnityEngine;

public class UIWidget : UIRect
{
    public enum Pivot
    {
        TopLeft,
        Top,
        TopRight,
        Left,
        Center,
        Right,
        BottomLeft,
        Bottom,
        BottomRight,
    }

    public Color color = Color.white;
    public Pivot pivot = Pivot.Center;
    public int width = 100;
    public int height = 100;
    public int depth;

    public override float alpha
    {
        get { return color.a; }
        set { color.a = value; }
    }

    public Vector2 localSize
    {
        get { return new Vector2(width, height); }
    }

    /// <summary>
    /// A widget gets a draw call only when it is rendered, and the stand-in renders nothing.
    /// </summary>
    public UIDrawCall drawCall
    {
        get { return null; }
    }

    /// <summary>
    /// Where the local origin sits in the rectangle: (0, 0) bottom-left, (1, 1) top-right.
    /// </summary>
    public Vector2 pivotOffset
    {
        get
        {
            int p = (int)pivot;
            return new Vector2((p % 3) * 0.5f, 1f - (p / 3) * 0.5f);
        }
    }
}
