/// <summary>
/// Signed 8-bit leaf; behaviour is entirely that of ViReceiveData&lt;sbyte&gt;.
/// </summary>
public class ViReceiveDataInt8 : ViReceiveData<sbyte>
{
}
