/*
 * Handler registered for the spell key; its OnHandle does nothing.
 */
using UnityEngine;

///////////////////////////////////////////////////////////////////////
public class SpellKeyHandle : HandleInterface
{
    public void OnHandle()
    {
    } 
}
