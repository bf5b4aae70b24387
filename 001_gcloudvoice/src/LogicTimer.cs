/// <summary>
/// Singleton timer that, once _startAccumulateTime is not -1, adds each delta to a running total
/// and drives the inner timer to the start time plus a tenth of that total, e.g. a total of 250
/// adds 25.
/// </summary>
public class LogicTimer : TimerInterface
{
    static LogicTimer _instance = new LogicTimer();

    public static LogicTimer Instance => _instance;

    public LogicTimer()
	{
	}

	public override void Update(long deltaTime)
    {
        if (_startAccumulateTime != -1)
        {
            _iLocalAccumulateTime += deltaTime;

            long updateTime = _startAccumulateTime + (_iLocalAccumulateTime / 10);
            _timer.Update(updateTime);
        }
    }
}
