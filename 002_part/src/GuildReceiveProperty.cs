/// <summary>
/// Receive root of Guild; the entity has no synchronized fields.
/// </summary>
public class GuildReceiveProperty : ViReceiveProperty
{
}
