/// <summary>
/// Three integer ranges describing an area: minimum, maximum and inner.
/// </summary>
public struct AreaValueStruct
{
    public int MinRange;
    public int MaxRange;
    public int InnerRange;
}
