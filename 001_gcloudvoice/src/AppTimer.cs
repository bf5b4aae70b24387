/// <summary>
/// 应用程序计时器
/// </summary>
public class AppTimer : TimerInterface
{
    public AppTimer()
        : base()
    {
    }

    /// <summary>
    /// Created during type initialisation, so Instance is never null.
    /// </summary>
    private static AppTimer _instance = new AppTimer();
    /// <summary>
    /// 计时器单例
    /// </summary>
    public static AppTimer Instance { get { return _instance; } }
}
