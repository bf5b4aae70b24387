/// <summary>
/// Config table of data types (the rows only name a type), loaded like every sealed table.
/// </summary>
public class ViSealedDataTypeStruct : ViSealedData
{
}
