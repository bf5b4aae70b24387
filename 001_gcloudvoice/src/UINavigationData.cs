/// <summary>
/// Payload of the UI navigation delegate (UIDelegate.Dele&lt;UINavigationData&gt;, aliased in
/// UIUser.cs).
/// </summary>
public class UINavigationData
{
}
