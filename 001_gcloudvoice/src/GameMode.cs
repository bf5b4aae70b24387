/// <summary>
/// Where the battle's frames come from: a local game, the game server or a replay file.
/// </summary>
public enum GameMode
{
    Offline = 0,
    Online,
    Replay,
}
