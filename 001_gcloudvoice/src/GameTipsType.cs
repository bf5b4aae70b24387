/// <summary>
/// Style of a floating tip (reminder, damage, critical hit, gold).
/// </summary>
public enum GameTipsType
{
    Remind = 0,
    Normal,
    Gold,
    BigHit,
}
