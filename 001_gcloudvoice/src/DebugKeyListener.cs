/*
 * Calls OnDown, running every registered handler, on each frame the F2 key goes down.
 */
using UnityEngine;

///////////////////////////////////////////////////////////////////////
public class DebugKeyListener : KeyListenInterface
{
    public override void Update(float deltaTime)
    {
        if (Input.GetKeyDown(KeyCode.F2))
        {
            OnDown();
        }
    }
}
