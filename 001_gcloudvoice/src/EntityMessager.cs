/// <summary>
/// Raises a self message on the client itself (no server round trip): it takes the same way as
/// the server's, through its text template and LocalPlayerMessage, with no parameters and no
/// sender.
/// </summary>
public static class EntityMessager
{
    /// <summary>
    /// show false only logs the message id.
    /// </summary>
    public static void Message(EntityMessage message, bool show)
    {
        if (!show)
        {
            ViDebuger.Debug(message.ToString());
            return;
        }
        ViOStream OS = new ViOStream();
        OS.Append(string.Empty);
        ViIStream IS = new ViIStream();
        IS.Init(OS.Cache, 0, OS.Length);
        LocalPlayerMessage.OnClientMessage((ushort)message, 0, IS);
    }
}
