/// <summary>
/// Receive root of GameRecord; the entity has no synchronized fields.
/// </summary>
public class GameRecordReceiveProperty : ViReceiveProperty
{
}
