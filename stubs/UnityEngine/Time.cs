// Stand-in for Unity's UnityEngine.Time (the engine is not on this machine): the clock that PlayerLoop
// advances one frame at a time. realtimeSinceStartup follows that clock and adds the real time spent inside the
// current frame.
using System.Diagnostics;

namespace UnityEngine
{
    public static class Time
    {
        static readonly Stopwatch s_InFrame = Stopwatch.StartNew();
        static float s_RealBase;
        static float s_LastReal;

        public static float time { get; private set; }
        public static float deltaTime { get; private set; }
        public static float unscaledTime { get; private set; }
        public static float unscaledDeltaTime { get; private set; }
        public static int frameCount { get; private set; }

        public static float realtimeSinceStartup
        {
            get
            {
                float now = s_RealBase + (float)s_InFrame.Elapsed.TotalSeconds;
                if (now > s_LastReal)
                    s_LastReal = now;
                return s_LastReal;
            }
        }

        internal static void BeginFrame(float seconds)
        {
            frameCount++;
            unscaledDeltaTime = seconds;
            unscaledTime += seconds;
            deltaTime = seconds;
            time += deltaTime;
            s_RealBase = System.Math.Max(unscaledTime, realtimeSinceStartup);
            s_InFrame.Restart();
        }

        internal static void Reset()
        {
            time = deltaTime = unscaledTime = unscaledDeltaTime = 0f;
            frameCount = 0;
            s_RealBase = s_LastReal = 0f;
            s_InFrame.Restart();
        }
    }
}
