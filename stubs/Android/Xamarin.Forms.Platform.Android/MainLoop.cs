// Stand-in for Android's main thread Looper and its Handler: the queue that Device.BeginInvokeOnMainThread,
// Device.StartTimer and the main thread's SynchronizationContext post to. Nothing runs by itself: the phone
// (stubs/Device) and tests pump it on the main thread with RunPending / RunUntil.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;

namespace Xamarin.Forms.Platform.Android
{
	public static class MainLoop
	{
		sealed class Item
		{
			public long Due;
			public long Seq;
			public Action Action;
		}

		static readonly object s_gate = new object();
		static readonly List<Item> s_items = new List<Item>();
		static readonly Stopwatch s_clock = Stopwatch.StartNew();
		static long s_seq;

		/// <summary>The thread that Forms.Init ran on; main-thread work runs there when it pumps.</summary>
		public static Thread Thread { get; internal set; }

		/// <summary>True when the caller is not the main thread.</summary>
		public static bool IsInvokeRequired => Thread != null && Thread.CurrentThread != Thread;

		/// <summary>Queues an action to run on the main thread.</summary>
		public static void Post(Action action) => PostDelayed(action, TimeSpan.Zero);

		/// <summary>Queues an action to run on the main thread once the delay has passed.</summary>
		public static void PostDelayed(Action action, TimeSpan delay)
		{
			if (action == null)
				throw new ArgumentNullException(nameof(action));
			lock (s_gate)
			{
				s_items.Add(new Item { Due = s_clock.ElapsedTicks + (long)(delay.TotalSeconds * Stopwatch.Frequency), Seq = s_seq++, Action = action });
				Monitor.PulseAll(s_gate);
			}
		}

		/// <summary>Drops every queued action and timer (a new process on a phone starts with an empty queue).</summary>
		public static void Clear()
		{
			lock (s_gate)
				s_items.Clear();
		}

		static Item TakeDue()
		{
			lock (s_gate)
			{
				long now = s_clock.ElapsedTicks;
				Item best = null;
				foreach (var item in s_items)
					if (item.Due <= now && (best == null || item.Due < best.Due || (item.Due == best.Due && item.Seq < best.Seq)))
						best = item;
				if (best != null)
					s_items.Remove(best);
				return best;
			}
		}

		/// <summary>Runs the actions and timers that are due now, on the calling thread. Returns how many ran.
		/// An exception thrown by an action comes out of here (on a phone it would end the app).</summary>
		public static int RunPending()
		{
			int ran = 0;
			Item item;
			while (ran < 100000 && (item = TakeDue()) != null)
			{
				ran++;
				item.Action();
			}
			if (ran > 0)
				Platform.Current?.Refresh();
			return ran;
		}

		/// <summary>Pumps until the condition holds (checked on the main thread) or the timeout passes.</summary>
		public static bool RunUntil(Func<bool> condition, TimeSpan timeout)
		{
			var total = Stopwatch.StartNew();
			while (true)
			{
				RunPending();
				if (condition())
					return true;
				if (total.Elapsed >= timeout)
					return false;
				WaitForWork(TimeSpan.FromMilliseconds(10));
			}
		}

		static void WaitForWork(TimeSpan most)
		{
			lock (s_gate)
			{
				long now = s_clock.ElapsedTicks;
				long wait = (long)(most.TotalSeconds * Stopwatch.Frequency);
				foreach (var item in s_items)
					wait = Math.Min(wait, item.Due - now);
				if (wait > 0)
					Monitor.Wait(s_gate, TimeSpan.FromSeconds((double)wait / Stopwatch.Frequency));
			}
		}
	}

	/// <summary>The main thread's SynchronizationContext: continuations of awaits started there come back through the loop.</summary>
	public class MainLoopSynchronizationContext : SynchronizationContext
	{
		public override void Post(SendOrPostCallback d, object state) => MainLoop.Post(() => d(state));

		public override void Send(SendOrPostCallback d, object state)
		{
			if (!MainLoop.IsInvokeRequired)
			{
				d(state);
				return;
			}
			using (var done = new ManualResetEventSlim())
			{
				Exception error = null;
				MainLoop.Post(() =>
				{
					try { d(state); }
					catch (Exception e) { error = e; }
					finally { done.Set(); }
				});
				done.Wait();
				if (error != null)
					throw error;
			}
		}

		public override SynchronizationContext CreateCopy() => this;
	}
}
