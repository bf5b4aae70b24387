/*
 * Handler registered for the hold key; its OnHandle does nothing.
 */
using UnityEngine;

///////////////////////////////////////////////////////////////////////
public class HoldKeyDownHandle : HandleInterface
{
    public void OnHandle()
    {
    } 
}
