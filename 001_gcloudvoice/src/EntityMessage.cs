/// <summary>
/// Ids of the server's self messages; each is also the row of its text template in the
/// EntityMessageStruct table.
/// </summary>
public enum EntityMessage
{
    JINZI_UNENOUGH = 1,
    ZUANSHI_UNENOUGH,
    DIANQUAN_UNENOUGH,
    ITEM_ADD_LIST,
    ITEM_ADD_CNT,
}
