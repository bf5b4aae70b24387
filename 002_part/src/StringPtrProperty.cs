/// <summary>
/// Protocol record holding an optional StringProperty.
/// </summary>
public struct StringPtrProperty
{
    public ViNormalDataPtr<StringProperty> Value;
}
