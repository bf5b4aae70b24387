/// <summary>
/// Ranks bot actions in steps of 1000 from DoNone upward. ErrState sits at zero, and CloseBot is
/// set far above every other weight.
/// </summary>
public enum ActionWeight
{
    BotAction_ErrState = 0,
    BotAction_DoNone = 1000,
    BotAction_Login = 2000,
    BotAction_InputName = 3000,
    BotAction_InHall = 4000,
    BotAction_InMap = 5000,
    BotAction_WaitToStart = 6000,
    BotAction_SelectHero = 7000,
    BotAction_ReadyGame = 8000,
    BotAction_GameEnd = 9000,
    BotAction_CloseBot = 999999999,
}
