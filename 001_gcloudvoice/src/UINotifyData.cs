/// <summary>
/// Payload of the UI notify delegate (UIDelegate.Dele&lt;UINotifyData&gt;, aliased in UIUser.cs).
/// </summary>
public class UINotifyData
{
}
