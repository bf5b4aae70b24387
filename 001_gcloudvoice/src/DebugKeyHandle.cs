/*
 * Handler registered for the debug key; its OnHandle does nothing.
 */
using UnityEngine;

///////////////////////////////////////////////////////////////////////
public class DebugKeyHandle : HandleInterface
{
    public void OnHandle()
    {
    }
}
