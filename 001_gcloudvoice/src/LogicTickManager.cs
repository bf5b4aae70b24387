/// <summary>
/// 逻辑层Tick
/// </summary>
public class LogicTickManager : TickManager
{
    /// <summary>
    /// Created once by the static initializer; Instance returns it.
    /// </summary>
    private static LogicTickManager _instance = new LogicTickManager( );
    public static LogicTickManager Instance
    {
        get { return _instance; }
    }
}
