/*
 * Calls OnDown on each frame Q goes down; SpellKeyListener watches the same key.
 */
using UnityEngine;

///////////////////////////////////////////////////////////////////////
public class CobeQKeyListener : KeyListenInterface
{
    public override void Update(float deltaTime)
    {
        if (Input.GetKeyDown(KeyCode.Q))
        {
            OnDown();
        }
    }
}
