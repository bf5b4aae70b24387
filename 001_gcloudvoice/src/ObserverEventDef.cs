/// <summary>
/// Event of an area aura's detector.
/// </summary>
public enum ObserverEventDef
{
    EMERGE = (int)Detector.Event.Emerge,
}
