/// <summary>
/// Protocol record wrapping a float.
/// </summary>
public struct FloatProperty
{
    public float Value;
}
