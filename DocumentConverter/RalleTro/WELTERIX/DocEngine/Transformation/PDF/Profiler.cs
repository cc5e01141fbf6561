/*
 * Appends memory and timing snapshots to profile.txt. Every method is marked Conditional on the
 * PROFILER symbol, so calls compiled without it are removed, including the static constructor's
 * call to Initialize. Initialize records collection counts, opens four CLR memory counters for the
 * current process and starts the timer. Each TakeSnapshot then reports the interval since the
 * previous snapshot and resets the baselines.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace RalleTro.WELTERIX.DocEngine.Transformation.PDF
{
	internal static class Profiler
	{
		private static Stopwatch Timer;
		private static int OldGc0Count;
		private static int OldGc1Count;
		private static int OldGc2Count;
		private static PerformanceCounter Counter0;
		private static PerformanceCounter Counter1;
		private static PerformanceCounter Counter2;
		private static PerformanceCounter Counter3;

		static Profiler()
		{
			Initialize();
		}

		[Conditional("PROFILER")]
		private static void Initialize()
		{
			OldGc0Count = GC.CollectionCount(0);
			OldGc1Count = GC.CollectionCount(1);
			OldGc2Count = GC.CollectionCount(2);
			Counter0 = new PerformanceCounter(
				"Память CLR .NET",
				"Размер кучи поколения 0",
				Process.GetCurrentProcess().ProcessName,
				true);
			Counter1 = new PerformanceCounter(
				"Память CLR .NET",
				"Размер кучи поколения 1",
				Process.GetCurrentProcess().ProcessName,
				true);
			Counter2 = new PerformanceCounter(
				"Память CLR .NET",
				"Размер кучи поколения 2",
				Process.GetCurrentProcess().ProcessName,
				true);
			Counter3 = new PerformanceCounter(
				"Память CLR .NET",
				"Размер кучи для массивных объектов",
				Process.GetCurrentProcess().ProcessName,
				true);
			Timer = Stopwatch.StartNew();
		}

		[Conditional("PROFILER")]
		public static void TakeSnapshot(string snapshotName)
		{
			Timer.Stop();
			// Counter values are in bytes; dividing twice by 1024 gives megabytes, so 3,145,728
			// becomes 3.
			var gen0 = Counter0.NextValue() / 1024f / 1024f;
			var gen1 = Counter1.NextValue() / 1024f / 1024f;
			var gen2 = Counter2.NextValue() / 1024f / 1024f;
			var largeheap = Counter3.NextValue() / 1024f / 1024f;
			var gc0CollectionCount = GC.CollectionCount(0);
			var gc1CollectionCount = GC.CollectionCount(1);
			var gc2CollectionCount = GC.CollectionCount(2);

			// Collections are forced before the total is read, so the total reflects live objects.
			// The timer is already stopped and the baselines are re-read afterwards, so this work
			// and these collections do not count toward the next snapshot.
			GC.Collect();
			GC.WaitForPendingFinalizers();
			GC.Collect();
			File.AppendAllText("profile.txt", string.Format("{0} | {1:0.###} | {2:0.###} | {3} | {4} | {5} | {6:0.###} | {7:0.###} | {8:0.###} | {9:0.###}{10}",
				snapshotName, GC.GetTotalMemory(false) / 1024f / 1024f, Timer.Elapsed.TotalSeconds,
													gc0CollectionCount - OldGc0Count,
													gc1CollectionCount - OldGc1Count,
													gc2CollectionCount - OldGc2Count,
													gen0, gen1, gen2, largeheap, Environment.NewLine));
			OldGc0Count = GC.CollectionCount(0);
			OldGc1Count = GC.CollectionCount(1);
			OldGc2Count = GC.CollectionCount(2);
			Timer.Restart();
		}

		[Conditional("PROFILER")]
		public static void Reset()
		{
			Timer.Restart();
		}
	}
}
