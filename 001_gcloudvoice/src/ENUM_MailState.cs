/// <summary>
/// State byte of a MailProperty; a new mail is unread.
/// </summary>
public enum ENUM_MailState
{
    Unread = 0,
}
