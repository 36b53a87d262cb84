// Stand-in for Unity's engine: Time, as the frame loop sets it (each Host.Step is 1/60 s of real time).
namespace UnityEngine
{
    public static class Time
    {
        internal const double FrameSeconds = 1.0 / 60.0;
        internal static double timeD, unscaledTimeD;
        internal static bool inFixedStep;
        static float delta, unscaledDelta, scale = 1f;

        /// <summary>Scaled seconds of the current frame (fixedDeltaTime inside FixedUpdate).</summary>
        public static float deltaTime => inFixedStep ? fixedDeltaTime : delta;
        public static float unscaledDeltaTime => unscaledDelta;
        public static float time => (float)timeD;
        public static int frameCount { get; private set; }
        public static float fixedDeltaTime { get; set; } = 0.02f;

        public static float timeScale
        {
            get => scale;
            set => scale = value < 0f ? 0f : value;
        }

        internal static void BeginFrame()
        {
            frameCount++;
            unscaledDelta = (float)FrameSeconds;
            delta = unscaledDelta * scale;
            timeD += delta;
            unscaledTimeD += FrameSeconds;
        }

        internal static void ResetClock()
        {
            timeD = unscaledTimeD = 0;
            delta = unscaledDelta = 0f;
            scale = 1f;
            frameCount = 0;
            fixedDeltaTime = 0.02f;
            inFixedStep = false;
        }
    }
}
