/*
 * Calls OnDown on each frame S goes down; WSADMove reads the same key separately.
 */
using UnityEngine;

///////////////////////////////////////////////////////////////////////
public class StopKeyListener : KeyListenInterface
{
    public override void Update(float deltaTime)
    {
        if (Input.GetKeyDown(KeyCode.S))
        {
            OnDown();
        }
    }
}
