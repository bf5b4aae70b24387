/*
 * Holder for an icon's atlas, sprite name and tint, with the tint defaulting to white. The atlas
 * can only change together with the icon name, through the constructor or SetIcon, and SetIcon
 * always returns true.
 */
using UnityEngine;

public class UIIconData
{
    private string _atlas;
    private string _iconName;
    public Color Color = Color.white;

    public UIIconData()
    {

    }

    public UIIconData(string atlas, string iconName)
    {
        _atlas = atlas;
        _iconName = iconName;
    }

    public string Atlas
    {
        get
        {
            return _atlas;
        }
    }

    public string IconName
    {
        get
        {
            return _iconName;
        }
        set
        {
            _iconName = value;
        }
    }

    public bool SetIcon(string atlas, string iconName)
    {
        _atlas = atlas;
        _iconName = iconName;

        return true;
    }
}
