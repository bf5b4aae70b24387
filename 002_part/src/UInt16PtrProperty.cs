/// <summary>
/// Protocol record holding an optional UInt16Property.
/// </summary>
public struct UInt16PtrProperty
{
    public ViNormalDataPtr<UInt16Property> Value;
}
