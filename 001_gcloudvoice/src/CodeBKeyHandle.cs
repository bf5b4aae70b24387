/*
 * Sends a spell request for skill 5, with no target arguments.
 */
using UnityEngine;

///////////////////////////////////////////////////////////////////////
public class CodeBKeyHandle : HandleInterface
{
    public void OnHandle()
    {
        CellPlayerRakNetInvoker.DoSpell(5);
    }
}
