/*
 * Handler registered under "atkbtn" whose Exec ignores its parameters and takes no action.
 */
using UnityEngine;

public class AttackButtonHandle : CommandHandle
{
    public void Exec(string[] parmList)
    {
    }
}
