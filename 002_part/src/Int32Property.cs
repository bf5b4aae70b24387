/// <summary>
/// Protocol record wrapping a int.
/// </summary>
public struct Int32Property
{
    public int Value;
}
