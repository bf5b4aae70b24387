/// <summary>
/// Holds a player's guild fields, a short Level and a ulong GuildID, on top of the base component
/// fields. It moves them to and from binary streams and a keyed text dictionary, always handling
/// the base fields first.
/// </summary>
public class PlayerGuildProperty : PlayerComponentProperty
{
    public short Level;
    public ulong GuildID;
    
    public PlayerGuildProperty() {}
    /// <summary>
    /// Adds one per declared field, so two, and no indexed properties.
    /// </summary>
    public static readonly int SIZE = PlayerComponentProperty.SIZE + 2;
    public static readonly int INDEX_PROPERTY_COUNT = PlayerComponentProperty.INDEX_PROPERTY_COUNT + 0;
    public void Read(ViIStream IS)
    {
        base.Read(IS);
        ViSerializer<short>.Read(IS,out Level);
        ViSerializer<ulong>.Read(IS,out GuildID);
    }
    public void Write(ViOStream OS)
    {
        base.Write(OS);
        ViSerializer<short>.Append(OS, Level);
        ViSerializer<ulong>.Append(OS, GuildID);
    }
    public void Print(string head, ViStringDictionaryStream OS)
    {
        base.Print(head, OS);
        ViSerializer<short>.Append(OS, head + "Level", Level);
        ViSerializer<ulong>.Append(OS, head + "GuildID", GuildID);
    }
}
