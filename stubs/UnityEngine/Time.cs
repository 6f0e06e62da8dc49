// Stands in for Unity's engine: Time (real: set by EngineLoop.Step each frame; realtimeSinceStartup from the clock).
using System.Diagnostics;

namespace UnityEngine
{
	public class Time
	{
		static readonly Stopwatch s_Clock = Stopwatch.StartNew();
		internal static float s_DeltaTime;
		internal static float s_UnscaledDeltaTime;
		internal static float s_SmoothDeltaTime;
		internal static float s_Time;
		internal static float s_UnscaledTime;
		internal static float s_FixedTime;
		internal static int s_FrameCount;
		internal static bool s_InFixedUpdate;
		static float s_TimeScale = 1f;
		static float s_FixedDeltaTime = 0.02f;

		public static float deltaTime { get { return s_InFixedUpdate ? s_FixedDeltaTime : s_DeltaTime; } }
		public static float unscaledDeltaTime { get { return s_UnscaledDeltaTime; } }
		public static float smoothDeltaTime { get { return s_SmoothDeltaTime; } }
		public static float time { get { return s_InFixedUpdate ? s_FixedTime : s_Time; } }
		public static float unscaledTime { get { return s_UnscaledTime; } }
		public static float fixedTime { get { return s_FixedTime; } }
		public static float realtimeSinceStartup { get { return (float)s_Clock.Elapsed.TotalSeconds; } }
		public static int frameCount { get { return s_FrameCount; } }
		public static float timeScale
		{
			get { return s_TimeScale; }
			set { s_TimeScale = value < 0f ? 0f : value; }
		}
		public static float fixedDeltaTime
		{
			get { return s_FixedDeltaTime; }
			set { s_FixedDeltaTime = value > 0.0001f ? value : 0.0001f; }
		}
		public static float maximumDeltaTime { get; set; } = 1f / 3f;
	}
}
