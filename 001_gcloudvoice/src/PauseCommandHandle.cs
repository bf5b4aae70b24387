/*
 * Pauses the current space, ignoring parameters.
 */
using UnityEngine;

public class PauseCommandHandle : CommandHandle
{
	public void Exec(string[] paramList)
    {
		SpaceControllor.CurrentSpace.Pause();
    } 
}
