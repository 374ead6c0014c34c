using System;
using System.Threading;

public static class Tasks {

	/// <summary>
	/// Splits 0..count into one contiguous range [from, to) per processor, runs body on each range
	/// at the same time and returns when all are done. The first exception of a range is thrown
	/// again here.
	/// </summary>
	public static void ParallelFor(Action<int, int> body, int count) {
		int parts = Math.Max(1, Math.Min(Environment.ProcessorCount, count));
		Exception error = null;
		Thread[] threads = new Thread[parts];
		for (int i = 0; i < parts; i++) {
			int from = (int)((long)count * i / parts);
			int to = (int)((long)count * (i + 1) / parts);
			threads[i] = new Thread(() => {
				try {
					body(from, to);
				} catch (Exception e) {
					Interlocked.CompareExchange(ref error, e, null);
				}
			});
			threads[i].Start();
		}
		foreach (Thread thread in threads) {
			thread.Join();
		}
		if (error != null)
			throw error;
	}

}
