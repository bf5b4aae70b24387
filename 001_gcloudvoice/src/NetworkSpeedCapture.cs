/*
 * Static download speed estimator in which all calls share one set of fields. InitTimer stores the
 * total size and refresh interval. Update turns progress fractions into bytes per second at most
 * once per interval, and GetCurrentSpeed scales the result to the requested unit.
 */
using UnityEngine;

public static class NetworkSpeedCapture
{
    public static string GetCurrentSpeedString(NetworkSpeedType speedType)
    {
        return GetCurrentSpeed(speedType).ToString("f1") + speedType + "/s";
    }


    private static int _dataSize = 0;
    private static float _timeFromCount = 0;
    private static float _realTimeSinceStartup = 0;
    private static float _lastProgress = 0;
    private static float _speed = 0;

    private static float _refreshFrequency = 1;

    public static void InitTimer(int dataSize, float refreshFrequency)
    {
        _refreshFrequency = refreshFrequency;
        _dataSize = dataSize;
        ResetTime();
        _lastProgress = 0;
    }

    /// <summary>
    /// Divides the given bytes by the time since the last ResetTime, without restarting the timer.
    /// </summary>
    public static float DirectGetSpeed(int size,NetworkSpeedType speedType)
    {
        _timeFromCount = Time.realtimeSinceStartup - _realTimeSinceStartup;
        _speed = size / _timeFromCount;
        return GetCurrentSpeed(speedType);
    }

    public static float GetCurrentSpeed(NetworkSpeedType speedType)
    {
        switch (speedType)
        {
            case NetworkSpeedType.B:
                return _speed;
            case NetworkSpeedType.KB:
                return _speed / 1024;
            case NetworkSpeedType.MB:
                return _speed / 1024 / 1024;
        }
        return 0;
    }

    public static void ResetTime()
    {
        _realTimeSinceStartup = Time.realtimeSinceStartup;
    }

    public static void Update(float progress)
    {
        _timeFromCount = Time.realtimeSinceStartup - _realTimeSinceStartup;
        if (_timeFromCount > _refreshFrequency)
        {
            // Example: with 10,485,760 bytes, progress rising from 0.2 to 0.3 over 1.25 s gives
            // 838,860.8 B/s, shown as 819.2KB/s.
            _speed = (progress - _lastProgress) * _dataSize / _timeFromCount;
            _lastProgress = progress;
            ResetTime();
        }
    }
}
