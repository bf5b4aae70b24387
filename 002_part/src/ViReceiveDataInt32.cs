/// <summary>
/// Signed 32-bit leaf; every member is inherited from ViReceiveData&lt;int&gt;.
/// </summary>
public class ViReceiveDataInt32 : ViReceiveData<int>
{
}
