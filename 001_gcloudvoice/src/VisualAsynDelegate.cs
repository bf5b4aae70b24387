/// <summary>
/// Holds one eagerly created shared instance, which the Visual callback classes attach their nodes
/// to.
/// </summary>
public class VisualAsynDelegate : AsynDelegate
{
    private static VisualAsynDelegate _instance = new VisualAsynDelegate();
    public static VisualAsynDelegate Instance
    {
        get
        {
            return _instance;
        }
    }
}
