/// <summary>
/// Game-over values passed where a winning faction goes: a crash has no winner.
/// </summary>
public static class GameOverReason
{
    public const int GameCrash = 0;
}
