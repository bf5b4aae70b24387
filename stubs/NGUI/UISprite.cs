// Stands in for NGUI's UISprite: a widget showing one sprite of an atlas, optionally filled.
using UnityEngine;

public class UISprite : UIWidget
{
    public UIAtlas atlas;
    public string spriteName;

    float _fillAmount = 1f;

    public float fillAmount
    {
        get { return _fillAmount; }
        set { _fillAmount = Mathf.Clamp(value, 0f, 1f); }
    }

    /// <summary>
    /// Sizes the widget to its sprite's size in the atlas; an unknown sprite keeps the size.
    /// </summary>
    public void MakePixelPerfect()
    {
        UISpriteData data = atlas != null ? atlas.GetSprite(spriteName) : null;
        if (data != null)
        {
            width = data.width;
            height = data.height;
        }
    }
}
