// Stands in for NGUI's UIButton: runs its onClick delegates on OnClick and swaps its sprite while pressed.
using System.Collections.Generic;
using UnityEngine;

public class UIButton : MonoBehaviour
{
    public List<EventDelegate> onClick = new List<EventDelegate>();
    public string pressedSprite;

    string _normalSprite;
    bool _pressed;

    /// <summary>
    /// A disabled button ignores presses and clicks.
    /// </summary>
    public bool isEnabled
    {
        get { return enabled; }
        set { enabled = value; }
    }

    public string normalSprite
    {
        get { return _normalSprite; }
        set
        {
            _normalSprite = value;
            if (!_pressed)
            {
                SetSprite(value);
            }
        }
    }

    void SetSprite(string spriteName)
    {
        UISprite sprite = GetComponent<UISprite>();
        if (sprite != null && !string.IsNullOrEmpty(spriteName))
        {
            sprite.spriteName = spriteName;
        }
    }

    void OnPress(bool isPressed)
    {
        if (!isEnabled)
        {
            return;
        }
        _pressed = isPressed;
        SetSprite(isPressed ? pressedSprite : _normalSprite);
    }

    void OnClick()
    {
        if (isEnabled)
        {
            EventDelegate.Execute(onClick);
        }
    }
}
