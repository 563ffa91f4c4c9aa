/*
 * A singleton list of tasks. Tick runs every task that is not stopped, then removes the stopped
 * ones. SendMessage delivers to the first task whose type matches and reports whether it found
 * one.
 */
using System;
using System.Collections.Generic;

namespace Unique
{
	public class TaskManager
	{
		public static readonly TaskManager Instance = new TaskManager();
		
		/// <summary>
		/// A cached delegate, so RemoveAll does not allocate a new one each tick.
		/// </summary>
		static readonly Predicate<TaskBase> _lpfnIsTaskStopped = _IsTaskStopped;
		
		private TaskManager() {}
		
		private readonly List<TaskBase> _tasks = new List<TaskBase>();
		
		internal void AddTask(TaskBase task)
		{
			if( null != task )
			{
				_tasks.Add( task );
			}
		}
		
		public bool SendMessage(int taskType, int messageType, object state = null)
		{
			var length = _tasks.Count;
			if( length > 0 )
			{
				for( var i = 0; i < length; i++ )
				{
					var task = _tasks[i];
					if( task.GetTaskType() == taskType )
					{
						task.SendMessage( messageType, state );
						return true;
					}
				}
			}
			
			return false;
		}
		
		public void Tick()
		{
			// Count is captured first, so tasks constructed during this pass, which add themselves
			// to the list, wait until the next Tick.
			var length = _tasks.Count;
			if( length > 0 )
			{
				for( var i = 0; i < length; i++ )
				{
					var task = _tasks[i];
					if( !task.IsStopped() )
					{
						task.Tick();
					}
				}
				
				_tasks.RemoveAll( _lpfnIsTaskStopped );
			}
		}
		
		private static bool _IsTaskStopped(TaskBase task)
		{
			return task.IsStopped();
		}
	}
}
