/*
 * Handler registered under "operatewin" whose Exec takes no action.
 */
using UnityEngine;

public class OperateWinCommandHandle : CommandHandle
{
	public void Exec(string[] paramList)
	{
	}
}
