/*
 * Wraps a UIIconData, built empty or from an atlas and icon name, together with a free Tag object
 * and a public result field. End drops the icon reference, so IconUI returns null afterwards.
 */
using UnityEngine;

public class IconData 
{
    public IconGetResult Result;

    private UIIconData uiIcon;

    private object _tag;
    public object Tag
    {
        get { return _tag; }
        set { _tag = value; }
    }

    public UIIconData IconUI
    {
        get { return uiIcon; }
    }

    public IconData() 
    {
        uiIcon = new UIIconData();
    }

    public IconData(string iconName, string atlas) 
    {
        uiIcon = new UIIconData(atlas, iconName);
    }

    public bool Start()
    {
        return true;
    }

    public void End()
    {
        uiIcon = null;
    }

    public bool IsDefaultIcon()
    {
        if (uiIcon == null)
        {
            return false;
        }

        return false;
    }
}
