using UnityEngine;

///////////////////////////////////////////////////////////////////////
public class MouseLeftKeyListener : KeyListenInterface
{
    public override void Update(float deltaTime)
    {
        // InputManager already skips inactive listeners; this guard covers calls that go to Update
        // directly.
        if (!Active)
        {
            return;
        }

        //if you press the left mouse button, execute all registed delegates
        if (Input.GetMouseButtonDown(0))
        {
            OnDown();
        }
    }
}
