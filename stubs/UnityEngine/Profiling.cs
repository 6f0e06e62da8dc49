// Stands in for Unity's engine: Profiler (memory figures of this process) and Assert (checks that log, as in a player build).
namespace UnityEngine.Profiling
{
	public sealed class Profiler
	{
		public static long GetMonoUsedSizeLong() { return System.GC.GetTotalMemory(false); }
		public static long GetTotalAllocatedMemoryLong() { return System.Diagnostics.Process.GetCurrentProcess().WorkingSet64; }
		public static long GetTotalReservedMemoryLong() { return System.Diagnostics.Process.GetCurrentProcess().VirtualMemorySize64; }
	}
}

namespace UnityEngine.Assertions
{
	public static class Assert
	{
		public static void IsTrue(bool condition, string message)
		{
			if (!condition) Debug.LogAssertion("Assertion failure. Value was False" + (message != null ? "\n" + message : ""));
		}
	}
}
