/// <summary>
/// Protocol record holding an optional Int16Property.
/// </summary>
public struct Int16PtrProperty
{
    public ViNormalDataPtr<Int16Property> Value;
}
