/// <summary>
/// Float leaf of a received tree; ViReceiveData&lt;float&gt; supplies all behaviour.
/// </summary>
public class ViReceiveDataFloat : ViReceiveData<float>
{
}
