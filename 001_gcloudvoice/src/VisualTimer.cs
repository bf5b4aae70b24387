/// <summary>
/// 界面计时器
/// </summary>
public class VisualTimer : TimerInterface
{
    public VisualTimer()
        : base()
    {
    }

    private static VisualTimer _instance = new VisualTimer();
    /// <summary>
    /// 计时器单例
    /// </summary>
    public static VisualTimer Instance { get { return _instance; } }

    /// <summary>
    /// Time advances only once _startAccumulateTime is not -1. Accumulated ticks are divided by 10,
    /// so a start of 1000 and an accumulated 255 give 1025, and the remainder is dropped.
    /// </summary>
    public override void Update(long deltaTime)
    {
        if (_startAccumulateTime != -1)
        {
            _iLocalAccumulateTime += deltaTime;
            long currentTime = _startAccumulateTime + _iLocalAccumulateTime / 10;
            _timer.Update(currentTime);
        }
    }
}
