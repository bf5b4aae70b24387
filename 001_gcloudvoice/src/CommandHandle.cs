/// <summary>
/// A command handler receives the command's parameters as a string array.
/// </summary>
public interface CommandHandle
{
    void Exec(string[] parmList);
}
