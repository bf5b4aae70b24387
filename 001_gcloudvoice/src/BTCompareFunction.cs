/// <summary>
/// Comparison operators numbered 1 to 3; no member uses zero.
/// </summary>
public enum BTCompareFunction
{
    LessThan = 1,
    GreaterThan = 2,
    EqualTo = 3,
}
