using UnityEngine;

public class ContinueCommandHandle : CommandHandle
{
	public void Exec(string[] paramList)
    {
		// Takes no parameters and resumes the current space.
		SpaceControllor.CurrentSpace.Continue();
    } 
}
