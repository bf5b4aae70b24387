/*
 * Sends GameMessageDef.One with a null argument through the game message controller.
 */
using UnityEngine;

public class SendMessageHandle : CommandHandle
{
    public void Exec(string[] paramList)
    {
         GameMessageDef message = GameMessageDef.One;
         GameMessageController.Instance.Send(message, null); 
    }
}
