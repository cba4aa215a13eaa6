// Stand-in for the Android main looper: one UI thread with a SynchronizationContext, so posts and awaits come back to it.
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Threading;

namespace Android.App
{
	/// <summary>
	/// Runs posted work one item at a time on its own thread. Pending counts posted and delayed work that has
	/// not run yet, and the async void methods started on this thread that have not finished (they tell their
	/// context through OperationStarted and OperationCompleted); LastTick is when anything was last posted or
	/// finished, so a caller can wait for quiet.
	/// </summary>
	sealed class UiLoop : SynchronizationContext, IDisposable
	{
		readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
		readonly Thread thread;
		readonly Action<Exception> onError;
		readonly Stopwatch clock = Stopwatch.StartNew();
		int pending;
		long lastTick;

		public UiLoop(Action<Exception> onError)
		{
			this.onError = onError;
			thread = new Thread(Loop) { IsBackground = true, Name = "main" };
			thread.Start();
		}

		public bool IsUiThread => Thread.CurrentThread == thread;

		public int Pending => Volatile.Read(ref pending);

		public long MillisecondsSinceLastTick => clock.ElapsedMilliseconds - Interlocked.Read(ref lastTick);

		public void Touch()
		{
			Interlocked.Exchange(ref lastTick, clock.ElapsedMilliseconds);
		}

		public void Enqueue(Action action)
		{
			Interlocked.Increment(ref pending);
			Touch();
			try {
				queue.Add(action);
			} catch (InvalidOperationException) {
				Interlocked.Decrement(ref pending);
			}
		}

		public void EnqueueDelayed(Action action, long delayMillis)
		{
			if (delayMillis <= 0) {
				Enqueue(action);
				return;
			}
			Interlocked.Increment(ref pending);
			Touch();
			System.Threading.Tasks.Task.Delay(TimeSpan.FromMilliseconds(delayMillis)).ContinueWith(_ => {
				Enqueue(action);
				Interlocked.Decrement(ref pending);
			});
		}

		/// <summary>Runs the function on the UI thread and gives its result; exceptions come back to the caller.</summary>
		public T Invoke<T>(Func<T> function)
		{
			if (IsUiThread)
				return function();
			if (queue.IsAddingCompleted)
				throw new ObjectDisposedException("Device", "The device has been disposed.");
			T result = default(T);
			Exception error = null;
			using (var done = new ManualResetEventSlim()) {
				Enqueue(() => {
					try {
						result = function();
					} catch (Exception e) {
						error = e;
					} finally {
						done.Set();
					}
				});
				done.Wait();
			}
			if (error != null)
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(error).Throw();
			return result;
		}

		public override void Post(SendOrPostCallback d, object state)
		{
			Enqueue(() => d(state));
		}

		public override void Send(SendOrPostCallback d, object state)
		{
			Invoke<object>(() => { d(state); return null; });
		}

		public override void OperationStarted()
		{
			Interlocked.Increment(ref pending);
			Touch();
		}

		public override void OperationCompleted()
		{
			Interlocked.Decrement(ref pending);
			Touch();
		}

		public override SynchronizationContext CreateCopy()
		{
			return this;
		}

		void Loop()
		{
			SynchronizationContext.SetSynchronizationContext(this);
			foreach (var action in queue.GetConsumingEnumerable()) {
				try {
					action();
				} catch (Exception e) {
					onError(e);
				} finally {
					Interlocked.Decrement(ref pending);
					Touch();
				}
			}
		}

		public void Dispose()
		{
			queue.CompleteAdding();
		}
	}
}
