/*
 * Triggers the revive handling on the controlled player's entity controller.
 */
using UnityEngine;

public class ReviveCommandHandle : CommandHandle
{
	public void Exec(string[] paramList)
    {
		PlayerController.Instance.EntityControllor.OnRevive();
    } 
}
