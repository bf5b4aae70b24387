/// <summary>
/// Signed 16-bit leaf; reading and callbacks come from ViReceiveData&lt;short&gt;.
/// </summary>
public class ViReceiveDataInt16 : ViReceiveData<short>
{
}
