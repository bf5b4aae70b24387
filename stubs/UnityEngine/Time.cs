// Stands in for the Unity engine: Time, advanced once a frame by the player loop.
using System.Diagnostics;

namespace UnityEngine
{
    public static class Time
    {
        static readonly Stopwatch _clock = Stopwatch.StartNew();

        public static float deltaTime { get; private set; }
        public static float time { get; private set; }
        public static float timeSinceLevelLoad { get { return time; } }   // no level is loaded after the start
        public static int frameCount { get; private set; }
        public static float timeScale { get; set; } = 1f;
        public static float fixedDeltaTime { get; set; } = 0.02f;
        const float maximumDeltaTime = 1f / 3f;
        public static float realtimeSinceStartup { get { return (float)_clock.Elapsed.TotalSeconds; } }

        internal static void Advance(float dt)
        {
            if (dt > maximumDeltaTime) dt = maximumDeltaTime;
            frameCount++;
            deltaTime = dt * timeScale;
            time += deltaTime;
        }
    }
}
