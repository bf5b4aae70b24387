// Stands in for NGUI's UIAtlas: the named sprites of one atlas texture and their sizes.
using System.Collections.Generic;
using UnityEngine;

public class UIAtlas : MonoBehaviour
{
    public Material spriteMaterial;
    public List<UISpriteData> spriteList = new List<UISpriteData>();

    /// <summary>
    /// Null when the atlas has no sprite of that name.
    /// </summary>
    public UISpriteData GetSprite(string name)
    {
        if (string.IsNullOrEmpty(name))
        {
            return null;
        }
        for (int i = 0; i < spriteList.Count; i++)
        {
            if (spriteList[i].name == name)
            {
                return spriteList[i];
            }
        }
        return null;
    }
}
