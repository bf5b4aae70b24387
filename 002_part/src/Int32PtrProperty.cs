/// <summary>
/// Protocol record holding an optional Int32Property.
/// </summary>
public struct Int32PtrProperty
{
    public ViNormalDataPtr<Int32Property> Value;
}
