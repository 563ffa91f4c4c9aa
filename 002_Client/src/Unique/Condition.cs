/*
 * Base class for AI conditions. CheckEnough runs the subclass's _CalculateImpl and passes only
 * when that result equals the descriptor's expectResult, so data can invert any condition.
 * SetAIState stores the AI state and then calls the _OnBuildCompleted hook, so a subclass that
 * reads host or state data must do it in that hook. The generic subclass gives typed access to the
 * descriptor.
 */
using UnityEngine;
using Unique.Stages;
using Unique.StageUnits;
using Metadata;

namespace Unique
{
	/**
	  条件类基类
	*/
	public abstract class Condition : ProductBase<ConditionDescriptor>
	{
		protected Condition() {}

		public bool CheckEnough()
		{
			bool result = _CalculateImpl();
			// A pass means the result matched expectResult; with expectResult false, a calculation
			// returning false makes CheckEnough return true.
			bool final = result == _descriptor.expectResult;
			if( AI_TopFSM.DebugMode )
			{
				if( final && _state != null && _state.StageUnit != null )
				{
					var objData = _state.StageUnit.ObjectData;
					AI_TopFSM.Log( string.Format( "cond pass : {0}, object : {1}", GetType().Name, objData.id ), objData );	
				}
			}
			return final;
		}

		public void SetAIState( AIState state )
		{
			_state = state;
			_OnBuildCompleted();
		}

		public override void OnPreRecycle()
		{
			_state = null;
			base.OnPreRecycle();
		}

		public override string ToString()
		{
			// This reads _state, so it needs SetAIState to have been called and must not run after
			// OnPreRecycle has cleared _state.
			return "[" + GetType().Name + ":" + _state.Content.stageUnit.ToString() + _state.ToString();
		}

		#region 辅助方法

		protected abstract bool _CalculateImpl();

		protected virtual void _OnBuildCompleted()
		{
		}

 
		/// <summary>
		/// If completeWhenError is set, returns expectResult so CheckEnough passes; otherwise
		/// returns its opposite so CheckEnough fails.
		/// </summary>
		protected bool _ResultWhenError()
		{
			return this._descriptor.completeWhenError ? this._descriptor.expectResult : ( !this._descriptor.expectResult );
		}

		#endregion

		#region 数据

		protected AIState _state;

		#endregion

		#region 基础方法
		public new ConditionDescriptor descriptor { get { return _descriptor; } }
		#endregion
	}


    public abstract class Condition<SubDescriptorT> : Condition where SubDescriptorT : ConditionDescriptor
    {
		protected new SubDescriptorT _descriptor
        {
            // The 'as' cast yields null when the stored descriptor is not a SubDescriptorT.
            get { return base._descriptor as SubDescriptorT; }
        }

		public new SubDescriptorT descriptor
        {
            get { return _descriptor; }
        }
    }
}
