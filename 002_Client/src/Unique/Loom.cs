using System;
using System.Collections.Generic;
using System.Threading;

namespace Unique
{
	/// <summary>
	/// 线程工具：RunAsync在线程池上执行，QueueOnMainThread把操作排队到主线程（由UniqueMain.Tick执行）。
	/// </summary>
	public static class Loom
	{
		public static void QueueOnMainThread(Action action)
		{
			if (null == action)
			{
				return;
			}

			lock (_queue)
			{
				_queue.Add(action);
			}
		}

		/// <summary>
		/// Runs action on a worker thread; an exception is logged.
		/// </summary>
		public static void RunAsync(Action action)
		{
			if (null == action)
			{
				return;
			}

			ThreadPool.QueueUserWorkItem(_ =>
			{
				try
				{
					action();
				}
				catch (Exception ex)
				{
					Console.Error.WriteLine("[Loom.RunAsync()] {0}", ex);
				}
			});
		}

		/// <summary>
		/// Main thread: runs the actions queued so far, in order; one failing does not stop the rest.
		/// </summary>
		internal static void RunQueued()
		{
			lock (_queue)
			{
				_running.AddRange(_queue);
				_queue.Clear();
			}

			for (int i = 0; i < _running.Count; ++i)
			{
				try
				{
					_running[i]();
				}
				catch (Exception ex)
				{
					Console.Error.WriteLine("[Loom] {0}", ex);
				}
			}

			_running.Clear();
		}

		internal static void Clear()
		{
			lock (_queue)
			{
				_queue.Clear();
			}
		}

		private static readonly List<Action> _queue = new List<Action>();
		private static readonly List<Action> _running = new List<Action>();
	}
}
