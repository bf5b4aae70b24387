/// <summary>
/// How an item group is received (ItemGroupStruct.ReceiveType); the values come from the table.
/// </summary>
public enum ItemReceiveType
{
}
