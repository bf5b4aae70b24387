// Stands in for NGUI's UIInput: a text value that fires onChange, submitted (the return key) to onSubmit, and the one
// selected input.
using System.Collections.Generic;
using UnityEngine;

public class UIInput : MonoBehaviour
{
    static UIInput _selection;

    public List<EventDelegate> onChange = new List<EventDelegate>();
    public List<EventDelegate> onSubmit = new List<EventDelegate>();

    string _value = "";

    public string value
    {
        get { return _value; }
        set
        {
            if (value == null)
            {
                value = "";
            }
            if (_value == value)
            {
                return;
            }
            _value = value;
            EventDelegate.Execute(onChange);
        }
    }

    /// <summary>
    /// Only one input is selected at a time; selecting one deselects the previous.
    /// </summary>
    public bool isSelected
    {
        get { return _selection == this; }
        set
        {
            if (value)
            {
                _selection = this;
            }
            else if (_selection == this)
            {
                _selection = null;
            }
        }
    }

    /// <summary>
    /// Hands the typed text on, as the return key does.
    /// </summary>
    public void Submit()
    {
        EventDelegate.Execute(onSubmit);
    }

    void OnSelect(bool selected)
    {
        isSelected = selected;
    }
}
