/// <summary>
/// Empty sealed-data record type with no fields of its own.
/// </summary>
public class PlayerFirstNameStruct : ViSealedData
{
}
