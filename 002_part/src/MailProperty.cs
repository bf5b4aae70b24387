/// <summary>
/// Protocol record; MailPropertySerializer writes and reads its fields in this order.
/// </summary>
public struct MailProperty
{
    public byte State;
    public byte Type;
    public long Time1970;
    public string Title;
    public string Content;
    public PlayerIdentificationProperty Sender;
    public long AttachmentReceiveTime1970;
    public ItemCountArray6Property AttachmentItems;
}
