/// <summary>
/// Protocol record; PlayerIdentificationPropertySerializer writes and reads its fields in this order.
/// </summary>
public struct PlayerIdentificationProperty
{
    public ulong ID;
    public string Name;
    public string NameAlias;
}
