/// <summary>
/// Protocol record; GuildApplyRecordPropertySerializer writes and reads its fields in this order.
/// </summary>
public struct GuildApplyRecordProperty
{
    public ulong ID;
    public long EndTime;
}
