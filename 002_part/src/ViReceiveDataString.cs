/// <summary>
/// String leaf; ToString gives an empty string while the value is null.
/// </summary>
public class ViReceiveDataString : ViReceiveData<string>
{
}
