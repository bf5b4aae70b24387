using UnityEngine;
using UnityEngine.Events;
using UnityEngine.Assertions;

public struct MailStruct
{
    public int vmID;
    public int vmState;
    public ulong vmStartTime;
    public int vmValidDays;
}

public enum PlayerMailboxCenterMethod
{
	/// <summary>
	/// SUP is 1 because the only method, RecordMailTarget, takes number 0.
	/// </summary>
	INF = 0,
	METHOD_0_RecordMailTarget = INF,
	SUP,
	// user space not define method
}

public enum PlayerMailboxClientMethod
{
    INF = 0,
    SUP = INF,
    // user space not define method
};
