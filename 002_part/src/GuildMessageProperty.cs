/// <summary>
/// Protocol record; GuildMessagePropertySerializer writes and reads its fields in this order.
/// </summary>
public struct GuildMessageProperty
{
    public byte Type;
    public long Time1970;
    public PlayerIdentificationProperty Member;
    public long IntValue0;
    public long IntValue1;
    public string StringValue0;
    public string StringValue1;
}
