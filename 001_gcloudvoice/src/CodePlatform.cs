/// <summary>
/// Tells whether code runs on the server (zero) or the client (one).
/// </summary>
public enum CodePlatform
{
    Server = 0,
    Client = 1,
}
