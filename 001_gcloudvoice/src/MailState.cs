/// <summary>
/// Read state of a mail item in the mail list.
/// </summary>
public enum MailState
{
    UN_READED = 0,
    READED,
}
