/// <summary>
/// Unsigned 8-bit leaf; every member is inherited from ViReceiveData&lt;byte&gt;.
/// </summary>
public class ViReceiveDataUInt8 : ViReceiveData<byte>
{
}
