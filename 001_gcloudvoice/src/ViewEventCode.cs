/// <summary>
/// Events of a unit's view detector the AI listens to.
/// </summary>
public enum ViewEventCode
{
    VIEW_EVENT_VIEW_ADD = (int)Detector.Event.Emerge,
    VIEW_EVENT_VIEW_DEL = (int)Detector.Event.Vanish,
}
