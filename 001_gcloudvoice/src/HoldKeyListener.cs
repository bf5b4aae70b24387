/*
 * Calls OnDown, running every registered handler, on each frame the H key goes down.
 */
using UnityEngine;

///////////////////////////////////////////////////////////////////////
public class HoldKeyListener : KeyListenInterface
{
    public override void Update(float deltaTime)
    {
        if (Input.GetKeyDown(KeyCode.H))
        {
            OnDown();
        }
    }
}
