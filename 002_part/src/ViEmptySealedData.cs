/// <summary>
/// A table row with no fields of its own, for foreign keys whose target carries only an ID.
/// </summary>
public class ViEmptySealedData : ViSealedData
{
}
