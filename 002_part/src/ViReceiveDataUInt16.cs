/// <summary>
/// Unsigned 16-bit leaf; all behaviour comes from ViReceiveData&lt;ushort&gt;.
/// </summary>
public class ViReceiveDataUInt16 : ViReceiveData<ushort>
{
}
