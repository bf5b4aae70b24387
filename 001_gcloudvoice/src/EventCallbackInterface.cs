/// <summary>
/// Callback held by an EventNode: it gets the event's payload through Param, then runs in Exec.
/// </summary>
public interface EventCallbackInterface : ViDeletableInterface
{
    void Exec();
    void Param(EventParam param);
    void Detach();
}
