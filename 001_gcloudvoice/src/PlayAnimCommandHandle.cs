/*
 * Plays the animation named by the first argument on the local player's entity controller.
 */
using SGTY.Protocal;

public class PlayAnimCommandHandle : CommandHandle
{
    public PlayAnimCommandHandle() { }
    public void Exec(string[] paramList)
    {
        string param = paramList[0];
        PlayerController.Instance.EntityControllor.PlayAnim(param);
    }

}
