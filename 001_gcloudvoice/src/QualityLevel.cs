/// <summary>
/// Graphics quality chosen for the device (GameQuality.GameQualityLevel); lower levels turn
/// effects off.
/// </summary>
public enum QualityLevel
{
    Low = 0,
    Normal,
    High,
}
