/// <summary>
/// Signed 64-bit leaf; all reading comes from ViReceiveData&lt;long&gt;.
/// </summary>
public class ViReceiveDataInt64 : ViReceiveData<long>
{
}
