/// <summary>
/// Protocol record; KeyboardValuePropertySerializer writes and reads its fields in this order.
/// </summary>
public struct KeyboardValueProperty
{
    public ushort Value0;
    public ushort Value1;
}
