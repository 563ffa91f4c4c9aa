/*
 * Spreads actions over separate sequence queues, one per layer, keyed by the descriptor's layer in
 * a SortedTable. Layer 0 exists from the start, and other layers are created when first used. Tick
 * first applies the pending actions and then ticks every layer queue in table order. An action
 * submitted while the layers are being ticked goes to a pending list instead, so the table is
 * never changed while it is iterated, and it starts on the next Tick.
 */
using System.Collections.Generic;
using Unique.Collections;
using Unique.StageUnits;

namespace Unique
{
	/**
		多组action管理器
		按照 layer 顺序驱动
	*/
	public class HierarchicalBehaviourManager : BehaviourManager
	{
		public HierarchicalBehaviourManager( StageUnit owner_ )
			:base( owner_ )
		{
			_pendingActions = new List<ActionParameter>();
			// Values are stored as object, so every read casts back to SequenceBehaviourManager.
			_groups = new SortedTable<int, object>(1);
			_groups.Add( 0, new SequenceBehaviourManager( owner ) ); // 每组一个独立队列
		}

		public override void Tick( float deltaTime )
		{
			_HandlePendingActions();
			_Tick( deltaTime );
		}

		public override void StopAllAction( bool interruptCurrentAction = false )
		{
			SortedTable<int, object>.Enumerator __enumerator = _groups.GetEnumerator();
			while( __enumerator.MoveNext() )
			{
				SequenceBehaviourManager child = __enumerator.Current.Value as SequenceBehaviourManager;
				child.StopAllAction( interruptCurrentAction );
			}
			// Layer queues are kept; only their actions and the deferred parameters are dropped.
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
			// Only actions already started count; a queued parameter that no layer has started yet
			// does not make this true.
			SortedTable<int, object>.ValueEnumerator __vEnumerator = _groups.Values.GetEnumerator();
			while (__vEnumerator.MoveNext())
			{
				var seq = (SequenceBehaviourManager)__vEnumerator.Current;
				if( seq.HasRunningAction() )
					return true;
			}
			return false;
		}

		private void _PendingAction(ActionParameter parameter)
		{
			_pendingActions.Add(parameter);
		}

		private void _DoAction( ActionParameter parameter )
		{
			SequenceBehaviourManager layer = null;
			int index = parameter.descriptor.layer;
			if( !_groups.ContainsKey(index ) )
			{
				// Example: the first action with layer 3 creates a queue at key 3, and later layer
				// 3 actions join that same queue.
				layer = new SequenceBehaviourManager( owner );
				_groups.Add( index, layer );
			}
			else
			{
				layer = _groups[index] as SequenceBehaviourManager;
			}
			layer.DoAction( parameter ); 
		}

		private void _HandlePendingActions()
		{
			int count = _pendingActions.Count;
			if( count > 0 )
			{
				for( int i = 0; i < count; ++i )
				{
					ActionParameter param = _pendingActions[i];
					_DoAction(param);
				}
				_pendingActions.Clear();
			}
		}

		private void _Tick( float deltaTime )
		{
			// DoAction checks this flag, so actions raised by a layer during its tick are deferred
			// rather than added to _groups.
			_ticking = true;
			SortedTable<int, object>.ValueList values = _groups.Values;
			int len = values.Count;
			for( int i = 0; i < len; ++i )
			{
				SequenceBehaviourManager child = values[i] as SequenceBehaviourManager;
				child.Tick(deltaTime);
			}
			_ticking = false;
		}

		#region 数据
		private bool _ticking = false;
		private List<ActionParameter> _pendingActions;
		private readonly SortedTable<int, object> _groups;
		#endregion
	}
}
