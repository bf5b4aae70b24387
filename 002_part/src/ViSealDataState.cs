/// <summary>
/// State of a config-table row.
/// </summary>
public enum ViSealDataState
{
	Normal = 0,
}
