/*
 * Runs every submitted action at the same time. Each Tick first turns the pending parameters into
 * actions, then ticks all active actions and destroys those that finished. Actions submitted
 * during the tick are held as parameters and created at the start of the next Tick. StopAllAction
 * destroys all active actions and drops the pending ones.
 */
using System.Collections.Generic;
using Unique.StageUnits;

namespace Unique
{
	/**
		一个action队列管理器
		所有表格中的动作一次性并行执行
	*/
	public class ParallelBehaviourManager : BehaviourManager
	{
		public ParallelBehaviourManager( StageUnit owner_ )
			:base( owner_ )
		{
			_parallelUnitActions = new List<ActionBase>();
			_pendingActions = new List<ActionParameter>();
		}

		public override void Tick( float deltaTime )
		{
			_HandlePendingActions();

			_ticking = true; // mark

			_Tick( deltaTime );

			_ticking = false; // unmark
		}

		public override void StopAllAction( bool interruptCurrentAction = false )
		{
			for( int i = 0; i < _parallelUnitActions.Count; ++i )
			{
				ActionBase action = _parallelUnitActions[i];
				// The action is destroyed without being cancelled.
				ActionFactory.Instance.Destroy( ref action );
			}
			_parallelUnitActions.Clear();
			_pendingActions.Clear();
		}

		public override void DoAction( ActionParameter parameter )
		{
			if( _ticking )
			{
				_PendingAction( parameter );
			}
			else
			{
				_DoAction( parameter );
			}
		}

		public override bool HasRunningAction()
		{
			// Pending parameters that have not been created yet are not counted.
			return _parallelUnitActions.Count > 0;
		}

		#region 私方方法
		
		private void _PendingAction(ActionParameter parameter)
		{
			_pendingActions.Add(parameter);
		}

		private void _DoAction( ActionParameter parameter )
		{
			ActionBase action = ActionFactory.Instance.Create( parameter.descriptor );
			action.SetBehaviourData( parameter.context, this );
			_parallelUnitActions.Add( action );
		}

		private void _HandlePendingActions()
		{
			for( int i = 0; i < _pendingActions.Count; ++i )
			{
				_DoAction( _pendingActions[i] );
			}
			_pendingActions.Clear();
		}

		private void _Tick( float deltaTime )
		{
			// No action can be added during this loop, because DoAction defers while _ticking is
			// set, so the count taken here stays valid.
			_activitedActionCount = _parallelUnitActions.Count;
			for( int i = 0; i < _activitedActionCount; ++i )
			{
				ActionBase action = _parallelUnitActions[i];
				if( _TickAction( action, deltaTime ) )
				{
					// Swap removal: the last active action fills the finished slot, and i steps
					// back so the moved action is ticked too. Example: with 4 actions and index 1
					// done, slot 1 takes action 3, the count drops to 3, and index 1 is checked
					// again.
					_parallelUnitActions[i--] = _parallelUnitActions[--_activitedActionCount];
					ActionFactory.Instance.Destroy( ref action );
				}
			}

			// Cuts off the tail slots that still hold actions already moved forward or destroyed.
			_parallelUnitActions.RemoveRange(
				_activitedActionCount, _parallelUnitActions.Count - _activitedActionCount );
		}
		
		#endregion

		#region 数据
		private bool _ticking = false;
		private List<ActionBase> _parallelUnitActions;
		private List<ActionParameter> _pendingActions;
		private int _activitedActionCount;
		#endregion
	}
}
