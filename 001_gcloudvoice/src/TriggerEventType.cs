/// <summary>
/// Event of an NPC group's trigger detector.
/// </summary>
public enum TriggerEventType
{
    Vanish = (int)Detector.Event.Vanish,
}
