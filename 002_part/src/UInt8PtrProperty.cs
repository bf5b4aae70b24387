/// <summary>
/// Protocol record holding an optional UInt8Property.
/// </summary>
public struct UInt8PtrProperty
{
    public ViNormalDataPtr<UInt8Property> Value;
}
