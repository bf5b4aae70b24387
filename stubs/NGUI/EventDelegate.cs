// Stands in for NGUI's EventDelegate: a callback held in the lists of buttons, tweens, toggles and inputs.
using System.Collections.Generic;

public class EventDelegate
{
    public delegate void Callback();

    Callback _callback;

    public EventDelegate(Callback call)
    {
        _callback = call;
    }

    public bool Execute()
    {
        if (_callback == null)
        {
            return false;
        }
        _callback();
        return true;
    }

    /// <summary>
    /// Runs the delegates in order; one may remove itself or another from the list while it runs.
    /// </summary>
    internal static void Execute(List<EventDelegate> list)
    {
        if (list == null)
        {
            return;
        }
        EventDelegate[] copy = list.ToArray();
        for (int i = 0; i < copy.Length; i++)
        {
            if (list.Contains(copy[i]))
            {
                copy[i].Execute();
            }
        }
    }

    public static EventDelegate Add(List<EventDelegate> list, Callback callback)
    {
        EventDelegate del = new EventDelegate(callback);
        list.Add(del);
        return del;
    }
}
