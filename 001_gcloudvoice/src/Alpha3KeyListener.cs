/*
 * Calls OnDown, running every registered handler, on each frame the top-row 3 key goes down.
 */
using UnityEngine;

///////////////////////////////////////////////////////////////////////
public class Alpha3KeyListener : KeyListenInterface
{
    public override void Update(float deltaTime)
    {
        if (Input.GetKeyDown(KeyCode.Alpha3))
        {
            OnDown();
        }
    }
}
