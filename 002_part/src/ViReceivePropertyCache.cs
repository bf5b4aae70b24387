using System.Collections.Generic;

/// <summary>
/// Pool of received property roots of one type, so an entity that comes and goes reuses its tree
/// (the slots registered by the constructor stay). Free clears the root before keeping it.
/// </summary>
public static class ViReceivePropertyCache<T> where T : ViReceiveProperty, new()
{
    private static Stack<T> _cache = new Stack<T>();

    public static T Alloc()
    {
        return (_cache.Count > 0) ? _cache.Pop() : new T();
    }

    public static void Free(T property)
    {
        if (property == null)
        {
            return;
        }
        property.Clear();
        _cache.Push(property);
    }
}
