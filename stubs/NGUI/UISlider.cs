// Stands in for NGUI's UISlider: a 0..1 value shown as the fill of its foreground sprite, firing onChange.
using System.Collections.Generic;
using UnityEngine;

public class UISlider : MonoBehaviour
{
    public UIWidget foregroundWidget;
    public UIWidget backgroundWidget;
    public List<EventDelegate> onChange = new List<EventDelegate>();

    float _value = 1f;

    public float value
    {
        get { return _value; }
        set
        {
            float v = Mathf.Clamp(value, 0f, 1f);
            if (_value == v)
            {
                return;
            }
            _value = v;
            UISprite sprite = foregroundWidget as UISprite;
            if (sprite != null)
            {
                sprite.fillAmount = v;
            }
            EventDelegate.Execute(onChange);
        }
    }
}
