/// <summary>
/// Protocol record; ActivityContentPropertySerializer writes and reads its fields in this order.
/// </summary>
public struct ActivityContentProperty
{
    public byte State;
    public int Value;
    public int ValueSup;
}
