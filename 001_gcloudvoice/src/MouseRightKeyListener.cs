using UnityEngine;

///////////////////////////////////////////////////////////////////////
public class MouseRightKeyListener : KeyListenInterface
{
    public override void Update(float deltaTime)
    {
        // InputManager already skips inactive listeners; this guard covers calls that go to Update
        // directly.
        if (!Active)
        {
            return;
        }

        //if you press the right mouse button, execute all registed delegates
        if (Input.GetMouseButtonDown(1))
        {
            OnDown();
        }
    }
}
