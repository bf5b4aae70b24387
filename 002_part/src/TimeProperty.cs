/// <summary>
/// Protocol record wrapping a time in the game clock's milliseconds.
/// </summary>
public struct TimeProperty
{
    public long Value;
}
