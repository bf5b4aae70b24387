/// <summary>
/// Protocol record; VisualAuraProperty_AliasSerializer writes and reads its fields in this order.
/// </summary>
public struct VisualAuraProperty_Alias
{
    public uint Effect;
    public long EndTime;
    public sbyte Level;
    public ulong Caster;
}
