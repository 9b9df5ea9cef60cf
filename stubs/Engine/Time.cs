// Stand-in for Unity's UnityEngine.Time: a deterministic clock where every frame lasts 1/60 s of unscaled time.
namespace UnityEngine
{
    public static class Time
    {
        public const float FrameLength = 1f / 60f;
        internal static double timeD, unscaledTimeD;
        static float scale = 1f;

        public static float time => (float)timeD;
        public static float deltaTime => FrameLength * scale;
        public static float unscaledTime => (float)unscaledTimeD;
        public static float unscaledDeltaTime => FrameLength;
        /// <summary>
        /// Unlike Unity's real clock, this moves only by 1/60 s for each Advance call.
        /// </summary>
        public static float realtimeSinceStartup => (float)unscaledTimeD;
        public static int frameCount { get; internal set; }
        public static float timeScale
        {
            get => scale;
            set => scale = value < 0f ? 0f : value;
        }

        internal static void Advance()
        {
            unscaledTimeD += 1.0 / 60.0;
            timeD += 1.0 / 60.0 * scale;
            frameCount++;
        }

        internal static void Reset() { timeD = unscaledTimeD = 0; scale = 1f; frameCount = 0; }
    }
}
