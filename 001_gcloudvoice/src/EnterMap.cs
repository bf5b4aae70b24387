/*
 * Command handler whose Exec reads no arguments and has no effect.
 */
using SGTY.Protocal;
public class EnterMap : CommandHandle
{
    public EnterMap() { }
    public void Exec(string[] paramList)
    {
    }
}
