/// <summary>
/// Kinds of activity content: login, level up, VIP level up, receiving items.
/// </summary>
public enum ActivityContentType
{
    NONE = 0,
    LOGIN = 1,
    LEVELUP = 2,
    VIPLEVELUP = 3,
    RECEIVEITEM = 4,
}
