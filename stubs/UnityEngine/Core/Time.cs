// Stand-in for Unity's Time (plain engine stand-in, not Unity's code).
namespace UnityEngine
{
    public static class Time
    {
        static float scaledDelta, unscaledDelta;
        internal static bool inFixedStep;

        public static float timeScale = 1f;
        public static float fixedDeltaTime = 0.02f;
        public static float deltaTime { get { return inFixedStep ? fixedDeltaTime : scaledDelta; } }
        public static float unscaledDeltaTime { get { return unscaledDelta; } }
        public static float time { get; internal set; }
        public static float realtimeSinceStartup { get; internal set; }
        public static float timeSinceLevelLoad { get; internal set; }

        /// <summary>
        /// Takes dt exactly as given with no upper cap, unlike Unity, which clamps deltaTime to
        /// Time.maximumDeltaTime.
        /// </summary>
        internal static void Advance(float dt)
        {
            unscaledDelta = dt;
            scaledDelta = dt * timeScale;
            time += scaledDelta;
            realtimeSinceStartup += dt;
            timeSinceLevelLoad += scaledDelta;
        }

        internal static void Reset()
        {
            scaledDelta = unscaledDelta = 0f;
            time = realtimeSinceStartup = timeSinceLevelLoad = 0f;
            timeScale = 1f;
            fixedDeltaTime = 0.02f;
            inFixedStep = false;
        }
    }
}
