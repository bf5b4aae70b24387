/// <summary>
/// Events of a detector's handler: a unit comes into or goes out of its area.
/// </summary>
public enum DetectorEventDef
{
    ON_ENTER = (int)Detector.Event.Emerge,
    ON_EXIT = (int)Detector.Event.Vanish,
}
