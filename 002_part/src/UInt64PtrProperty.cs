/// <summary>
/// Protocol record holding an optional UInt64Property.
/// </summary>
public struct UInt64PtrProperty
{
    public ViNormalDataPtr<UInt64Property> Value;
}
