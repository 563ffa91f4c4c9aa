namespace Unique
{
	/// <summary>
	/// 引擎核心入口：入口组件在启动时Init，每帧Tick，退出时Dispose。
	/// </summary>
	public class UniqueMain
	{
		public static readonly UniqueMain Instance = new UniqueMain();

		private UniqueMain()
		{
		}

		/// <summary>
		/// Starts the core; from here on Tick runs the main-thread queue.
		/// </summary>
		public void Init()
		{
			_isInited = true;
		}

		/// <summary>
		/// Runs the work other threads queued for the main thread.
		/// </summary>
		public void Tick(float deltaTime)
		{
			if (!_isInited)
			{
				return;
			}

			Loom.RunQueued();
		}

		/// <summary>
		/// Stops the core's coroutines and drops queued work.
		/// </summary>
		public void Dispose()
		{
			_isInited = false;
			Loom.Clear();
			CoroutineManager.Dispose();
		}

		private bool _isInited;
	}
}
