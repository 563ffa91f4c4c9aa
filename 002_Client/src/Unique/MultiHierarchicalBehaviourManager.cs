using System.Collections.Generic;
using Unique.Stages;
using Unique.StageUnits;
using Metadata;

namespace Unique
{
	/**	用于管理多个对象的action行为
  		用于管理宠物、boss召唤物的行为(会有一个存活时间)
	*/
	public class MultiHierarchicalBehaviourManager : BehaviourManager
	{
		/// <summary>
		/// Runs the owner's own actions through an inner HierarchicalBehaviourManager. Actions
		/// whose sub FSM belongs to another unit go to a pooled sequence manager per unit, keyed by
		/// ObjectData. Tick first applies the pending actions, then ticks the inner manager and
		/// then each other-unit manager. It removes every other-unit manager that has no running
		/// action or no owner. Own actions raised while ticking are queued, with at most 200 held,
		/// and start on the next Tick. HasRunningAction and StopAllAction cover only the inner
		/// manager.
		/// </summary>
		public MultiHierarchicalBehaviourManager( StageUnit owner_ )
			: base( owner_ )
		{
			_pendingActions = new List<ActionParameter>();
			_hbMgr = new HierarchicalBehaviourManager( owner_ ); 
		}

		public override void Tick( float deltaTime )
		{
			_HandlePendingActions();

			// Guards against a nested Tick, for example one reached from inside an action, running
			// the managers a second time.
			if( !_ticking )
			{
				_ticking = true;
				
				_hbMgr.Tick( deltaTime );
				// 操作其它角色行为
				if( _otherMgrs != null && _otherMgrs.Count > 0 )
				{
					// Keys are collected first and removed after the loop because a Dictionary
					// cannot be changed while it is enumerated. The list is static and shared by
					// all instances, so it is cleared before and after each use.
					_s_deleted.Clear();
					
					// This empty instance is only written to the error log when an exception is
					// caught.
					ObjectData objData = new ObjectData();
					try
					{
						var __enumerator = _otherMgrs.GetEnumerator();
						while (__enumerator.MoveNext())
						{
							SequenceBehaviourManager pair = __enumerator.Current.Value;
							pair.Tick( deltaTime );
							// A manager whose current action finished this tick is dropped, even
							// if parameters are still waiting in its queue.
							if( !pair.HasRunningAction() || pair.owner == null )
							{
								_s_deleted.Add( __enumerator.Current.Key );
							}
						}
					}
					catch (System.Exception e)
					{
						global::Console.Error.WriteLine(e);
						global::Console.Error.WriteLine(owner.ObjectData);
						global::Console.Error.WriteLine(objData);
					}

					for( int i=0; i<_s_deleted.Count; ++i )
					{						
						_otherMgrs.Remove( _s_deleted[i] );
					}
					_s_deleted.Clear();
				}

				_ticking = false;
			}
		}

		public override void StopAllAction( bool interruptCurrentAction = false )
		{
			_hbMgr.StopAllAction( interruptCurrentAction );
			_pendingActions.Clear();
		}

		public override void DoAction( ActionParameter parameter )
		{
			// Routing depends on whether the action's sub FSM stage unit is this manager's owner.
			if( parameter.context.subFSM.stageUnit == owner )
			{
				_DoAction( parameter );
			}
			else
			{
				_DoOtherAction( parameter );
			}
		}

		public override bool HasRunningAction()
		{
			return _hbMgr.HasRunningAction();
		}

		private void _PendingAction(ActionParameter parameter)
		{
			// Once 200 parameters are waiting, further ones are discarded without notice.
			if( _pendingActions.Count < 200 ) // 最多200个排队的
				_pendingActions.Add(parameter);
		}

		private void _HandlePendingActions()
		{
			int count = _pendingActions.Count;
			if( count > 0 )
			{
				for( int i = 0; i < count; ++i )
				{
					_DoAction( _pendingActions[i] );
				}
				_pendingActions.Clear();
			}
		}

		/// <summary>
		/// Own actions go through here both from DoAction and from the pending list; they are
		/// queued while the managers are being ticked.
		/// </summary>
		private void _DoAction( ActionParameter parameter )
		{
			if( _ticking )
			{
				_PendingAction(parameter);
			}
			else
			{
				_hbMgr.DoAction( parameter );
			}
		}

		private void _DoOtherAction( ActionParameter parameter )
		{
			if( _otherMgrs == null )
				_otherMgrs = new Dictionary<ObjectData, SequenceBehaviourManager>();
			SequenceBehaviourManager mgr;
			if( !_otherMgrs.TryGetValue( parameter.context.subFSM.stageUnit.ObjectData, out mgr ) )
			{
				// A new ObjectData filled by Assign becomes the dictionary key, not the unit's own
				// ObjectData instance.
				ObjectData objData = new ObjectData();
				mgr = _pool.Spawn();
				objData.Assign( parameter.context.subFSM.stageUnit.ObjectData );
				_otherMgrs.Add( objData, mgr );
			}
			( mgr as CacheableSequenceBehaviourManager ).SetOwner( owner );
			mgr.DoAction( parameter );
		}

		#region Poolable
		static Pool<CacheableSequenceBehaviourManager> _pool;
		static CacheableSequenceBehaviourManager SequenceBehaviourManagerCreator()
		{
			return new CacheableSequenceBehaviourManager();
		}
		static MultiHierarchicalBehaviourManager()
		{
			// One pool is shared by every instance of this class.
			_pool = new Pool<CacheableSequenceBehaviourManager>(SequenceBehaviourManagerCreator, 8, false);
			_s_deleted = new List<ObjectData>();
		}
		#endregion

		#region 数据
		private bool _ticking = false;
		private Dictionary<ObjectData, SequenceBehaviourManager> _otherMgrs;
		private HierarchicalBehaviourManager _hbMgr;
		private List<ActionParameter> _pendingActions;
		private static List<ObjectData> _s_deleted;
		#endregion
	}
}
