using System.Collections.Generic;

/// <summary>
/// A list of per-frame callbacks run by Update; LogicTickManager and VisualTickManager each keep one
/// for their layer.
/// </summary>
public class TickManager
{
    public delegate void Callback(int deltaTime);

    private List<Callback> _list = new List<Callback>();
    private List<Callback> _running = new List<Callback>();

    public void Attach(Callback callback)
    {
        _list.Add(callback);
    }

    public void Detach(Callback callback)
    {
        _list.Remove(callback);
    }

    /// <summary>
    /// Runs a copy of the list, so callbacks may attach or detach while it runs.
    /// </summary>
    public void Update(int deltaTime)
    {
        _running.Clear();
        _running.AddRange(_list);
        for (int i = 0; i < _running.Count; ++i)
        {
            _running[i](deltaTime);
        }
    }
}
