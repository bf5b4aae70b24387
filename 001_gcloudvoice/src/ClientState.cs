/// <summary>
/// Client lifecycle stages in order: none, enter, ready, start, end.
/// </summary>
public enum ClientState
{
    NONE = 0,
    ENTER = 1,
    READY = 2,
    START = 3,
    END = 4,
}
