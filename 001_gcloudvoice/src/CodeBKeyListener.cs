/*
 * Calls OnDown on each frame B goes down; InputManager also sets its back-home bit on B.
 */
using UnityEngine;

///////////////////////////////////////////////////////////////////////
public class CodeBKeyListener : KeyListenInterface
{
    public override void Update(float deltaTime)
    {
        if (Input.GetKeyDown(KeyCode.B))
        {
            OnDown();
        }
    }
}
