/*
 * Handler registered for the stop key; its OnHandle does nothing.
 */
using UnityEngine;

///////////////////////////////////////////////////////////////////////
public class StopKeyDownHandle : HandleInterface
{
    public void OnHandle()
    {
    } 
}
