// Stands in for NGUI's UILabel: a widget that holds its text and text style.
using UnityEngine;

public class UILabel : UIWidget
{
    public enum Effect
    {
        None,
        Outline,
    }

    public string text = "";
    public int fontSize = 16;
    public FontStyle fontStyle;
    public Font trueTypeFont;
    public Effect effectStyle = Effect.None;
    public Color effectColor = Color.black;
}
