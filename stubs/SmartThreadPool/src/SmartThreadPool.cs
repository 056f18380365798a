// Stand-in for the Amib.Threading thread pool (not served by NuGet), written from its callers:
// a queue of work items served by between minThreads and maxThreads worker threads; a worker
// that stays idle for idleTimeout ms ends while more than minThreads are running.
using System;
using System.Collections.Generic;
using System.Threading;

namespace Amib.Threading
{
	public delegate object WorkItemCallback(object state);

	public class SmartThreadPool
	{
		readonly int idleTimeout;
		readonly int maxThreads;
		readonly int minThreads;
		readonly Queue<KeyValuePair<WorkItemCallback, object>> queue = new Queue<KeyValuePair<WorkItemCallback, object>>();
		int threads;
		int idle;
		bool started;
		bool shutdown;

		public SmartThreadPool(int idleTimeout, int maxThreads, int minThreads)
		{
			this.idleTimeout = idleTimeout;
			this.maxThreads = Math.Max(1, maxThreads);
			this.minThreads = Math.Max(0, Math.Min(minThreads, this.maxThreads));
			Start();
		}

		public void Start()
		{
			lock (queue) {
				if (started)
					return;
				started = true;
				shutdown = false;
				while (threads < minThreads)
					StartThread();
			}
		}

		public void QueueWorkItem(WorkItemCallback callback)
		{
			QueueWorkItem(callback, null);
		}

		public void QueueWorkItem(WorkItemCallback callback, object state)
		{
			lock (queue) {
				if (shutdown)
					throw new InvalidOperationException("The thread pool has been shut down.");
				queue.Enqueue(new KeyValuePair<WorkItemCallback, object>(callback, state));
				if (idle == 0 && threads < maxThreads)
					StartThread();
				Monitor.Pulse(queue);
			}
		}

		/// <summary>Drops the work items not yet started and lets the workers end once their current item is done.</summary>
		public void Shutdown()
		{
			lock (queue) {
				shutdown = true;
				started = false;
				queue.Clear();
				Monitor.PulseAll(queue);
			}
		}

		void StartThread()
		{
			threads++;
			Thread t = new Thread(Work);
			t.IsBackground = true;
			t.Name = "SmartThreadPool worker";
			t.Start();
		}

		void Work()
		{
			while (true) {
				KeyValuePair<WorkItemCallback, object> item;
				lock (queue) {
					while (queue.Count == 0) {
						if (shutdown) {
							threads--;
							return;
						}
						idle++;
						bool signalled = Monitor.Wait(queue, idleTimeout);
						idle--;
						if (!signalled && queue.Count == 0 && threads > minThreads) {
							threads--;
							return;
						}
					}
					item = queue.Dequeue();
				}
				try {
					item.Key(item.Value);
				} catch (Exception) {
					// A failing work item must not take the worker down.
				}
			}
		}
	}
}
