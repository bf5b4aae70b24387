/*
 * Calls OnDown, running every registered handler, on each frame the top-row 2 key goes down.
 */
using UnityEngine;

///////////////////////////////////////////////////////////////////////
public class Alpha2KeyListener : KeyListenInterface
{
    public override void Update(float deltaTime)
    {
        if (Input.GetKeyDown(KeyCode.Alpha2))
        {
            OnDown();
        }
    }
}
