/// <summary>
/// Ids of the in-game messages that GameMessageController broadcasts; Max sizes its table.
/// </summary>
public enum GameMessageDef
{
    One = 0,
    Max,
}
