/// <summary>
/// State byte of a skin property; Allocated (SkinState.POSSESS) means the skin is owned.
/// </summary>
public enum LobbyState
{
    Allocated = 1,
}
