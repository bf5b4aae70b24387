/// <summary>
/// Marks the notifier types that a ViAsynNotifier holds.
/// </summary>
public interface ViNotifierInterface
{
}
