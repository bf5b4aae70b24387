/*
 * Handler registered for the left mouse button; OnHandle does nothing.
 */
using UnityEngine;

///////////////////////////////////////////////////////////////////////
public class MouseLeftKeyDownHandle : HandleInterface
{
    public void OnHandle()
    {
    }
}
