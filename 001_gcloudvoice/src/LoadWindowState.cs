/// <summary>
/// Load state of a window prefab (ViewLoadProperty).
/// </summary>
public enum LoadWindowState
{
    NONE = 0,
    LOADING,
    LOADED,
}
