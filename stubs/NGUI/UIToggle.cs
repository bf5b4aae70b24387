// Stands in for NGUI's UIToggle: an on/off value, exclusive within its group, that fires onChange.
using System.Collections.Generic;
using UnityEngine;

public class UIToggle : MonoBehaviour
{
    static List<UIToggle> _list = new List<UIToggle>();

    /// <summary>
    /// Toggles sharing a non-zero group are radio buttons: switching one on switches the others off.
    /// </summary>
    public int group = 0;
    public List<EventDelegate> onChange = new List<EventDelegate>();

    bool _value;

    public bool value
    {
        get { return _value; }
        set
        {
            if (_value == value)
            {
                return;
            }
            if (value && group != 0)
            {
                for (int i = 0; i < _list.Count; i++)
                {
                    UIToggle other = _list[i];
                    if (other != this && other.group == group)
                    {
                        other.value = false;
                    }
                }
            }
            _value = value;
            EventDelegate.Execute(onChange);
        }
    }

    void OnEnable()
    {
        _list.Add(this);
    }

    void OnDisable()
    {
        _list.Remove(this);
    }

    void OnClick()
    {
        if (enabled)
        {
            value = group != 0 || !value;
        }
    }
}
