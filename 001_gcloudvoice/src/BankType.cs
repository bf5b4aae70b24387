/// <summary>
/// Bank categories: global, lobby, battle and level, numbered zero to three.
/// </summary>
public enum BankType
{
    Global = 0,
    Lobby = 1,
    Battle = 2,
    Level = 3,
}
