/*
 * Calls OnDown, running every registered handler, on each frame the top-row 1 key goes down.
 */
using UnityEngine;

///////////////////////////////////////////////////////////////////////
public class Alpha1KeyListener : KeyListenInterface
{
    public override void Update(float deltaTime)
    {
        if (Input.GetKeyDown(KeyCode.Alpha1))
        {
            OnDown();
        }
    }
}
