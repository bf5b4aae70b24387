/*
 * Turns W, S, A and D into movement requests each frame. Presses add a unit step to an accumulated
 * direction and releases remove it, while four flags record which keys are held.
 */
using System;
using UnityEngine;

///////////////////////////////////////////////////////////////////////
// wsad move
public class WSADMove
{
    private static WSADMove _instance = new WSADMove();
    public static WSADMove Instance
    {
        get { return _instance; }
    }

    bool _keyWDown = false;
    bool _keySDown = false;
    bool _keyADown = false;
    bool _keyDDown = false;

    /// <summary>
    /// W adds +z, S -z, A -x and D +x; for example, W and D held give (1, 0, 1) before normalizing.
    /// </summary>
    ViVector3 _dir = ViVector3.ZERO;

    /// <summary>
    /// Set after each stop and cleared after each move, so the zero-direction stop fires once
    /// rather than on every idle frame.
    /// </summary>
    bool _isStop = true;

    public void Update(float deltaTime)
    {
        if (Input.GetKeyDown(KeyCode.W))
        {
            _dir += new ViVector3(0.0f, 0.0f, 1.0f);
            _keyWDown = true;
        }

        if (Input.GetKeyDown(KeyCode.S))
        {
            _dir += new ViVector3(0.0f, 0.0f, -1.0f);
            _keySDown = true;
        }

        if (Input.GetKeyDown(KeyCode.A))
        {
            _dir += new ViVector3(-1.0f, 0.0f, 0.0f);
            _keyADown = true;
        }

        if (Input.GetKeyDown(KeyCode.D))
        {
            _dir += new ViVector3(1.0f, 0.0f, 0.0f);
            _keyDDown = true;
        }

        if (Input.GetKeyUp(KeyCode.W))
        {
            _dir -= new ViVector3(0.0f, 0.0f, 1.0f);
            _keyWDown = false;
        }

        if (Input.GetKeyUp(KeyCode.S))
        {
            _dir -= new ViVector3(0.0f, 0.0f, -1.0f);
            _keySDown = false;
        }

        if (Input.GetKeyUp(KeyCode.A))
        {
            _dir -= new ViVector3(-1.0f, 0.0f, 0.0f);
            _keyADown = false;
        }

        if (Input.GetKeyUp(KeyCode.D))
        {
            _dir -= new ViVector3(1.0f, 0.0f, 0.0f);
            _keyDDown = false;
        }

        // While no entity is controlled, the key edges above are still counted in _dir, but
        // nothing is sent.
        if (PlayerController.Instance.EntityControllor == null)
        {
            return;
        }

        // Opposite keys cancel: W and S together stop movement even while A or D is also held.
        if (    (_keyWDown && _keySDown) ||
                (_keyDDown && _keyADown))
        {
            CellPlayerRakNetInvoker.StopMove();
            _isStop = true;
        }
        else if (_keyWDown || _keyADown || _keySDown || _keyDDown)
        {
            // A move is sent on every frame any key is held, not just when the direction changes.
            ViInt3 dir = new ViInt3(_dir);
            dir.Normalize();
            int jj = ViGeographicObject.AngleInt(dir);
            CellPlayerRakNetInvoker.MoveTo((short)jj);
            _isStop = false;
        }

        // Catches the frame the last key is released, when neither branch above sends anything.
        if (_dir == ViVector3.ZERO && !_isStop)
        {
            CellPlayerRakNetInvoker.StopMove();
            _isStop = true;
        }
    }
}
