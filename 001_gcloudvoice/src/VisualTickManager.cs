/// <summary>
/// Singleton TickManager for the visual layer, created by its static initializer.
/// </summary>
public class VisualTickManager : TickManager
{
    private static VisualTickManager _instance = new VisualTickManager( );
    public static VisualTickManager Instance
    {
        get { return _instance; }
    }
}
