/*
 * Mouse handler whose OnHandle returns without doing anything.
 */
using UnityEngine;

///////////////////////////////////////////////////////////////////////
public class MouseMiddleKeyScrollHandle : HandleInterface
{
    public void OnHandle()
    {
    }
}
