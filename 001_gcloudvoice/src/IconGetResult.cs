/// <summary>
/// Outcome of fetching an icon (IconData.Result).
/// </summary>
public enum IconGetResult
{
}
