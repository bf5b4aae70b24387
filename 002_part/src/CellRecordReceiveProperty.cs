/// <summary>
/// Receive root of CellRecord; the client reads none of the record's fields.
/// </summary>
public class CellRecordReceiveProperty : ViReceiveProperty
{
}
