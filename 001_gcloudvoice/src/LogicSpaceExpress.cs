/// <summary>
/// 逻辑层Express
/// </summary>
public class LogicSpaceExpress : ExpressInterface
{
    private ViCallback.Callback0 _onCallback;
    private ViMotorInterface _motor;
    public LogicSpaceExpress()
    { }

    public ViMotorInterface Motor
    {
        get { return _motor; }
        set { _motor = value; }
    }

    /// <summary>
    /// Motor must be assigned before Start. The stored callback runs whenever End runs.
    /// </summary>
    public void Start(ViProvider<ViInt3> targetPos, ViCallback.Callback0 callback)
    {
        _motor.Target = targetPos;
        _motor.Start();
        _onCallback = callback;
    }

    public override void Update(int deltaTime)
    {
        // The motor's Update returns true when the motion is done, which ends the express.
        bool finish = _motor.Update(deltaTime);
        if(finish)
        {
            End();
        }
    }

    public override void End()
    {
        // base.End runs before the callback, so the callback sees the express already ended.
        base.End();

        if (_onCallback != null)
        {
            _onCallback();
        }
    }
}
