/*
 * Window holding the move joystick; Initialize only runs the base window's setup.
 */
using UnityEngine;

public class UIOperateMoveWindow : UIBaseWindow
{
    public MoveJoystick TouchScript;

    public override void Initialize()
    {
        base.Initialize();
    }
}
