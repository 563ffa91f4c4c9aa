/*
 * Runs queued actions one at a time, first in first out. DoAction only enqueues a parameter, and
 * the action is created when Tick reaches it. Within a single Tick, actions that finish at once
 * are destroyed and the next is started and ticked. This continues until one is still running or
 * the queue is empty. Finished actions are counted per frame; past 200 the editor is paused with
 * Debug.Break and the loop stops.
 */
using System.Collections.Generic;
using Unique;
using Unique.StageUnits;
using UnityEngine;
using Metadata;

namespace Unique
{
	/**
		一个action队列管理器
		一个一个的执行动作
	*/
	public class SequenceBehaviourManager : BehaviourManager
	{
		public SequenceBehaviourManager( StageUnit owner_ )
			:base( owner_ )
		{
			_sequenceUnitActions = new Queue<ActionParameter>( 32 );
		}

		public override void Tick( float deltaTime )
		{
			// Several Ticks in the same frame share one budget of finished actions, which is reset
			// only when Time.frameCount changes.
			if( _currentFrame != Time.frameCount )
			{
				_currentFrame = Time.frameCount;
				_currentFrameDoneActionsCount = 0;
			}

			_TickUnitNotCompleted( deltaTime ); // 同一帧执行完所有的行为，最多200个
			if( _currentFrameDoneActionsCount > 200 )
			{
				Debug.Break();
			}
		}
		
		public override void StopAllAction( bool interruptCurrentAction = false )
		{
			if( _currentAction != null )
			{
				// Queued parameters are simply discarded, while the running action is cancelled
				// first and then destroyed.
				_currentAction.Cancel();
				ActionFactory.Instance.Destroy( ref _currentAction );
			}

			if( _sequenceUnitActions.Count != 0 )
			{
				_sequenceUnitActions.Clear();
			}
		}

		public override void DoAction( ActionParameter parameter )
		{
			_sequenceUnitActions.Enqueue( parameter );
		}

		public override bool HasRunningAction()
		{
			return _currentAction != null;
		}

		#region 私方方法

		private void _TickOneAction( float deltaTime )
		{
			bool isCurActionNull = _currentAction == null;
			bool isQueueEmpty = _sequenceUnitActions.Count == 0;
			if( isCurActionNull &&  isQueueEmpty )
				return;

			if( isCurActionNull )
			{
				ActionParameter param = _sequenceUnitActions.Dequeue();
				_currentAction = _CreateAction( param );
			}

			if( !isCurActionNull ) // tick action
			{
				bool actionComplete = _TickAction( _currentAction, deltaTime );
				if( actionComplete )
				{
					ActionFactory.Instance.Destroy( ref _currentAction );
				}
			}
		}

		private void _TickUnitNotCompleted( float deltaTime )
		{
			bool isCurActionNull = _currentAction == null;
			bool isQueueEmpty = _sequenceUnitActions.Count == 0;
			if ( isCurActionNull && isQueueEmpty )
				return;

			// An action created here is not ticked on the first pass, because isCurActionNull is
			// still true. The values are read again before the second pass, which then ticks it,
			// so a new action still runs in this Tick.
			if( isCurActionNull )
			{
				ActionParameter param = _sequenceUnitActions.Dequeue();
				_currentAction = _CreateAction( param );
			}
			do
			{
				if( !isCurActionNull ) // tick action
				{
					bool actionComplete = _TickAction(_currentAction, deltaTime);
					if( actionComplete )
					{
						ActionFactory.Instance.Destroy(ref _currentAction);
						++_currentFrameDoneActionsCount;
						// Example: when the 201st action of this frame finishes, the loop stops,
						// leaving _currentAction null with the queue possibly non-empty for the
						// next Tick.
						if( _currentFrameDoneActionsCount > 200 )
						{
							Debug.Break();
							// 同一帧执行事件大于200个
							break;
						}
					}
					else // _currentAction未结束
					{
						break;
					}
				}

				// The state is read again after a completion so the next queued parameter can be
				// started and ticked in the same Tick.
				isCurActionNull = _currentAction == null;
				isQueueEmpty = _sequenceUnitActions.Count == 0;
				if( isCurActionNull && isQueueEmpty ) // 队列空
					break;

				if( isCurActionNull ) // _currentAction结束
				{
					ActionParameter param = _sequenceUnitActions.Dequeue();
					_currentAction = _CreateAction(param);
				}
			}
			while (_currentAction != null);
		}

		private ActionBase _CreateAction( ActionParameter parameter )
		{
			ActionBase action = ActionFactory.Instance.Create( parameter.descriptor );
			// The action is bound to its context and to this manager.
			action.SetBehaviourData( parameter.context, this );
			return action;
		}
        #endregion

        #region 数据
        private ActionBase _currentAction;
		private readonly Queue<ActionParameter> _sequenceUnitActions;
		/// <summary>
		/// Frame number whose finished actions _currentFrameDoneActionsCount is counting.
		/// </summary>
		private int _currentFrame = 0;
		private int _currentFrameDoneActionsCount = 0;
		#endregion
	}
}
