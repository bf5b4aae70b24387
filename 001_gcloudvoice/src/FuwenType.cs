/// <summary>
/// Rune tab of the rune window.
/// </summary>
public enum FuwenType
{
    HighFuWen = 0,
    LowFuWen,
}
