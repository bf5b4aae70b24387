/// <summary>
/// A single parameterless Exec method, for any object that can be invoked as a callback.
/// </summary>
public interface CallbackInterface
{
    void Exec();
}
