/// <summary>
/// Events of the hero AI's observing detector.
/// </summary>
public enum ObserverEventID
{
    EMERGE = (int)Detector.Event.Emerge,
    VANISH = (int)Detector.Event.Vanish,
}
