/*
 * Calls the sync log helper's begin print and end print back to back, ignoring parameters.
 */
using UnityEngine;

public class LogGameUnitCommandHandle : CommandHandle
{
	public void Exec(string[] paramList)
    {
		SyncLogAssisstant.PrintBegin();		
		SyncLogAssisstant.PrintfEnd();
    } 
}
