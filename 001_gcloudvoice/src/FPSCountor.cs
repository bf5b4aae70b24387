/// <summary>
/// Frame rate over the last frames: Update takes each frame's time, Value is the frame count
/// divided by the time they took (0 before the first frame).
/// </summary>
public class FPSCountor
{
    private float[] _frameTimes;
    private int _count;
    private int _next;
    private float _total;

    public FPSCountor(int frameCount)
    {
        _frameTimes = new float[frameCount];
    }

    public float Value
    {
        get { return _total > 0.0f ? _count / _total : 0.0f; }
    }

    public void Update(float deltaTime)
    {
        // The oldest frame leaves the window once it is full.
        if (_count == _frameTimes.Length)
        {
            _total -= _frameTimes[_next];
        }
        else
        {
            ++_count;
        }
        _frameTimes[_next] = deltaTime;
        _total += deltaTime;
        _next = (_next + 1) % _frameTimes.Length;
    }

    public void Reset()
    {
        System.Array.Clear(_frameTimes, 0, _frameTimes.Length);
        _count = 0;
        _next = 0;
        _total = 0.0f;
    }
}
