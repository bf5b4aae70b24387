/// <summary>
/// Plain record of the fields every player component shares: none, so Read, Write and Print of
/// the component records (PlayerGuildProperty, PlayerOfflineBoxProperty) start with nothing.
/// </summary>
public class PlayerComponentProperty
{
    public static readonly int SIZE = 0;
    public static readonly int INDEX_PROPERTY_COUNT = 0;

    public void Read(ViIStream IS)
    {
    }

    public void Write(ViOStream OS)
    {
    }

    public void Print(string head, ViStringDictionaryStream OS)
    {
    }
}
