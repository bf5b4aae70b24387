/// <summary>
/// Unsigned 64-bit leaf; reading and callbacks come from ViReceiveData&lt;ulong&gt;.
/// </summary>
public class ViReceiveDataUInt64 : ViReceiveData<ulong>
{
}
