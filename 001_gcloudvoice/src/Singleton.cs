/// <summary>
/// 一个简单的泛型单例类。
/// 注意：1.这个类只能有一个构造函数，构造函数必须是Protected类型的，而且无参数
///       2.在创建单例时候中，只能使用Singleton中的CreateInstance 函数先行创建
///       3.如果外部没有确定不再使用单例的话，不能调用Destroy函数。
/// </summary>
public class Singleton<T> where T : class, new()
{
    /// <summary>
    /// Each closed type keeps its own field, so Singleton&lt;A&gt; and Singleton&lt;B&gt; hold
    /// separate instances.
    /// </summary>
    private static T s_instance;

    protected Singleton() { }

    public static T instance
    {
        get
        {
            if (s_instance == null)
                CreateInstance();

            return s_instance;
        }
    }

    /// <summary>
    /// 创单例
    /// </summary>
    public static void CreateInstance()
    {
        if (s_instance == null)
        {
            // T is expected to derive from Singleton<T>, since the cast to Singleton<T> is what
            // reaches Init right after construction.
            s_instance = new T();
            (s_instance as Singleton<T>).Init();
        }
    }

    /// <summary>
    /// 销毁单例 <warning> 只有全局退出的情况下才有销毁单例，否则会打断后面的所有使用单例的功能 </warning>
    /// </summary>
    public static void DestroyInstance()
    {
        // UnInit runs before the field is cleared; the next instance or GetInstance call builds a
        // new object and runs Init again.
        if (s_instance != null)
        {
            (s_instance as Singleton<T>).UnInit();
            s_instance = null;
        }
    }

    /// <summary>
    /// 获得单例，如果不存在的话，那么就创建单例
    /// </summary>
    /// <returns></returns>
    public static T GetInstance()
    {
        if (s_instance == null)
        {
            Singleton<T>.CreateInstance();
        }
        return Singleton<T>.s_instance;
    }

    /// <summary>
    /// 是否存在对象
    /// </summary>
    /// <returns></returns>
    public static bool HasInstance()
    {
        // Checks for an instance without creating one, unlike instance and GetInstance.
        return s_instance != null;
    }

    /// <summary>
    /// Override hook that runs once for each created instance.
    /// </summary>
    public virtual void Init()
    {

    }

    public virtual void UnInit()
    {

    }
}
