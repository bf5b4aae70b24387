/// <summary>
/// Result byte of the server's login answer (Global.OnLoginResult).
/// </summary>
public enum LoginResult
{
    OK = 0,
    NEW_LOGIN,
    ERROR_VERSION,
    ERROR_ACCOUNT,
    WAITING,
}
