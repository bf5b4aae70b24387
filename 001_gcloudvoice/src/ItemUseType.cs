/// <summary>
/// How a bag item is used (ItemUseStruct.UseType).
/// </summary>
public enum ItemUseType
{
    NONE = 0,
    PROMPT,
    INDIRECT,
}
