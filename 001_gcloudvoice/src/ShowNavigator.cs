/*
 * Command handler whose Exec ignores its arguments and does nothing.
 */
using SGTY.Protocal;
public class ShowNavigator : CommandHandle
{
    public ShowNavigator() { }
    public void Exec(string[] paramList)
    {
    }
}
