/// <summary>
/// Protocol record holding an optional Int8Property.
/// </summary>
public struct Int8PtrProperty
{
    public ViNormalDataPtr<Int8Property> Value;
}
