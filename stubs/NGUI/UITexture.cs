// Stands in for NGUI's UITexture: a widget showing a whole texture.
using UnityEngine;

public class UITexture : UIWidget
{
    public Texture mainTexture;

    /// <summary>
    /// Sizes the widget to its texture; without a texture the size stays.
    /// </summary>
    public void MakePixelPerfect()
    {
        if (mainTexture != null)
        {
            width = mainTexture.width;
            height = mainTexture.height;
        }
    }
}
