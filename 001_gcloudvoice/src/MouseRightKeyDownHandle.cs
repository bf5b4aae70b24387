/*
 * Handler registered for the right mouse button; OnHandle does nothing.
 */
using UnityEngine;

///////////////////////////////////////////////////////////////////////
public class MouseRightKeyDownHandle : HandleInterface
{
    public void OnHandle()
    {
    }
}
