/// <summary>
/// A tick that runs its callback once every span of time (level of detail: rarer than every frame).
/// Subclasses attach it to their own LodTickNodeManager; the manager calls Exec with each frame's
/// delta.
/// </summary>
public class LodTickNodeInterface : ViRefNode1<LodTickNodeInterface>
{
    public delegate void Callback(int deltaTime);

    private Callback _delegate;
    private int _span;
    private int _time;

    public void SetSpan(int span)
    {
        _span = span;
    }

    /// <summary>
    /// Attaching again restarts the count, so a node re-attached inside its own callback is not run
    /// twice.
    /// </summary>
    public virtual void Attach(Callback dele)
    {
        base.Detach();
        _delegate = dele;
        _time = 0;
    }

    public void Detach()
    {
        _delegate = null;
        base.Detach();
    }

    /// <summary>
    /// Runs the callback with the time gathered since the last run once it reaches the span; the
    /// rest carries over.
    /// </summary>
    public void Exec(int deltaTime)
    {
        _time += deltaTime;
        if (_time < _span || _delegate == null)
        {
            return;
        }

        int time = _time;
        _time = _span > 0 ? _time - _span : 0;
        _delegate(time);
    }
}
