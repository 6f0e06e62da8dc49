// Stands in for the ProudNet client library (Nettention.Proud): stub profiling summaries and
// the millisecond clock they are timed with.
using System.Diagnostics;

namespace Nettention.Proud
{
	public class BeforeRmiSummary
	{
		public RmiID rmiID;
		public string rmiName;
		public HostID hostID;
		public object hostTag;
	}

	public class AfterRmiSummary
	{
		public RmiID rmiID;
		public string rmiName;
		public HostID hostID;
		public object hostTag;
		public long elapsedTime;
	}

	public static class PreciseCurrentTime
	{
		private static readonly Stopwatch _clock = Stopwatch.StartNew();

		/// <summary>Milliseconds on a steady clock (since first use).</summary>
		public static long GetTimeMs()
		{
			return _clock.ElapsedMilliseconds;
		}
	}
}
