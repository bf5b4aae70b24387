/// <summary>
/// Receive root of the fields every player component shares: none, so the component roots
/// (PlayerOfflineBoxReceiveProperty ...) number their slots from 0 after its SIZE.
/// </summary>
public class PlayerComponentReceiveProperty : ViReceiveProperty
{
    public static readonly int SIZE = 0;
    public static readonly int INDEX_PROPERTY_COUNT = 0;
}
