/*
 * Calls OnDown, running every registered handler, on each frame the Q key goes down.
 */
using UnityEngine;

///////////////////////////////////////////////////////////////////////
public class SpellKeyListener : KeyListenInterface
{
    public override void Update(float deltaTime)
    {
        if (Input.GetKeyDown(KeyCode.Q))
        {
            OnDown();
        }
    }
}
