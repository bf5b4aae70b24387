/*
 * Turns drags on the on-screen move stick into facing and movement requests for the controlled
 * entity. Each drag angle is rotated into a 2D unit vector and scaled by 1000 into an integer
 * direction. That direction is turned back into an integer angle, which sets the visual yaw and is
 * sent as a move request. Releasing the stick sends a stop request. A one-second timer node
 * suppresses repeats of nearly the same angle during an attack.
 */
using Vi.Assist;
using Vi.Core.GameLogic;
using Vi.Math;

public class OperateMoveViewController : ViewController
{
    private float _angle;

    /// <summary>
    /// Integer direction on the X-Z plane; y stays 0, and x and z hold the unit vector times 1000.
    /// </summary>
    private ViInt3 _dir = new ViInt3(1000, 0, 1000);
    private ViTimeNode1 _timeNode = new ViTimeNode1();

    private ViVector3 _direction = new ViVector3(0, 1, 0);
    #region 属性(Property)
    public UIOperateMoveWindow WindowScript
    {
        get { return GetScript<UIOperateMoveWindow>(); }
    }
    #endregion

    #region 方法(Method)
    public override bool Start()
    {
        LoadProperty.ResourceName = UIResourceName.WIN_OperateMove;
        return base.Start();
    }
    #endregion

    #region 私有方法-绑定回调事件(Method-BindCallBackEvent)
    protected override void RegisterEventCallback()
    {
        base.RegisterEventCallback();
        WindowScript.TouchScript.OnDragingCallback += _OnPressMovingCallback;
        WindowScript.TouchScript.OnReleasedCallback += _OnEndMovingCallback;
    }

    protected override void UnregisterAllCallback()
    {
        base.UnregisterAllCallback();
        WindowScript.TouchScript.OnDragingCallback -= _OnPressMovingCallback;
        WindowScript.TouchScript.OnReleasedCallback -= _OnEndMovingCallback;
    }

    private void _OnPressMovingCallback(float angle)
    {
        var currentPlayer = PlayerController.Instance.EntityControllor;

        if (currentPlayer == null)
        {
            return;
        }

        int intAngle = 0;

        float diff = ViMathDefine.Abs(_angle - angle);

        // The update is skipped only when all of these hold: there is a previous angle, the new
        // one differs by at most 1 degree, the timer set below is still running, and the entity is
        // attacking.
        if (_angle != 0 && diff <= 1 && _timeNode.IsAttach() && currentPlayer.LogicEntity.IsAttackState())
        {
            return;
        }

        _angle = angle;

        _direction.Init(0, 1, 0);
        // Rotates (0, 1) by the negated angle; for angle 0 it stays (0, 1), which gives _dir x 0
        // and z 1000.
        ViMath2D.Rotate(_direction.x, _direction.y, -angle * ViMathDefine.Deg2Rad, ref _direction.x, ref _direction.y);
        _dir.x = (int)(_direction.x * 1000f);
        _dir.z = (int)(_direction.y * 1000f);

        intAngle = _dir.AngleInt();
        // Yaw is applied only when turning is not locked and no spell is in progress; movement has
        // its own lock check below.
        if (!currentPlayer.LogicEntity.IsTurnLocked() && !currentPlayer.LogicEntity.IsSpell())
            currentPlayer.VisualEntity.SetYaw(intAngle);
        if (!currentPlayer.LogicEntity.IsMoveLocked())
            CellPlayerRakNetInvoker.MoveTo((short)intAngle);

        // Restarts the 1000 window used by the skip check above.
        VisualTimer.Instance.SetTime(_timeNode, 1000);
    }

    private void _OnEndMovingCallback()
    {
        var currentPlayer = PlayerController.Instance.EntityControllor;

        if (currentPlayer == null)
        {
            return;
        }

        CellPlayerRakNetInvoker.StopMove();
    }
    #endregion
}
