/// <summary>
/// Protocol record holding an optional UInt32Property.
/// </summary>
public struct UInt32PtrProperty
{
    public ViNormalDataPtr<UInt32Property> Value;
}
