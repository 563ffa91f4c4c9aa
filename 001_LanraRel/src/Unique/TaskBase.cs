/*
 * Base for tasks run by TaskManager. Each constructed task gets the next integer id and registers
 * itself with the manager. Start and Stop each run their hook at most once. Tick first starts a
 * task that was never started, logging an error, then calls _DoTick. The manager drops a task on
 * the first tick after Stop.
 */
using System;

namespace Unique
{
	public abstract class TaskBase
	{
		public int id { get; private set; }
		
		private bool _isStarted;
		private bool _isStopped;
		private static int _idGenerator;
		
		/// <summary>
		/// 每个任务必须要有一个类型号。
		/// </summary>
		public abstract int GetTaskType();
		
		protected TaskBase()
		{
			// Ids start at 1 and rise with each task constructed.
			id = ++_idGenerator;
			
			TaskManager.Instance.AddTask( this );
		}
		
		/// <summary>
		/// 手动开始的方式。
		/// </summary>
		public TaskBase Start()
		{
			if( !_isStarted )
			{
				_isStarted = true;
				
				_OnStart();
			}
			
			return this;
		}
		
		public void Stop()
		{
			if( !_isStopped )
			{
				_isStopped = true;
				
				_OnStop();
			}
		}
		
		/// <summary>
		/// 发送消息。
		/// </summary>
		/// <params name="idMessage">消息ID</params>
		/// <params name="state">附带参数</params>
		public void SendMessage(int idMessage, object state)
		{
			_OnMessage( idMessage, state );
		}
		
		internal void Tick()
		{
			if( !_isStarted ) // 没有调用过 Start()
			{
				Start();
				
				// Tick still proceeds after this, so _OnStart and _DoTick both run in the same
				// tick.
				global::Console.Error.WriteLine( "[Tick()] Start() should be called manually. this={0}", this );
			}
			
			_DoTick();
		}
		
		protected virtual void _OnStart()
		{
		}
		
		protected virtual void _OnStop()
		{
		}
		
		protected virtual void _DoTick()
		{
		}
		
		protected virtual void _OnMessage(int idMessage, object state)
		{
		}
		
		internal bool IsStopped()
		{
			return _isStopped;
		}
	}
}
