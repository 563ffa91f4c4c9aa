using Unique;
using Unique.FSM;

namespace Client.SkillSubCaster
{
	public class FSMEvent : Event
	{
		public FSMEvent(FSMEventType type)
			: base((int)type)
		{
		}
	}

	/// <summary>
	/// 放置技能事件。
	/// </summary>
	public class CastSkillEvent : FSMEvent
	{
		public CastSkillEvent()
			: base(FSMEventType.CastSkill)
		{
		}
	}

	/// <summary>
	/// 放置技能状态机。
	/// </summary>
	public class FSM : FiniteStateMachine<SkillSubCaster>
	{
		public FSM(SkillSubCaster content)
			: base(content)
		{
			// Every run of this machine starts in BornState.
			EnterStateConstructor = CreateEnterState;
		}

		public State CreateEnterState()
		{
			return new BornState(Content);
		}

		public FSMStateType CurrentStateType
		{
			get
			{
				// A state that is not an FSMState, or no state at all, is reported as CastSkill.
				var fsmState = CurrentState as FSMState;
				if (fsmState != null)
				{
					return fsmState.StateType;
				}
				return FSMStateType.CastSkill;
			}
		}

	}

	public class FSMState : FiniteStateMachine<SkillSubCaster>.State
	{
		private FSMStateType _stateType;

		public FSMState(SkillSubCaster content, FSMStateType type)
			: base(content)
		{
			_stateType = type;
		}

		public FSMStateType StateType
		{
			get { return _stateType; }
		}

		/// <summary>
		/// Starts the state's timer again with a new length.
		/// </summary>
		protected void RedefineTimer(float total)
		{
			Timer.Redefine(total);
		}

		/// <summary>
		/// True once the state's timer has reached its length.
		/// </summary>
		protected bool IsTimeOut()
		{
			return Timer.IsExceed();
		}

		/// <summary>
		/// Ends the state's timer at once.
		/// </summary>
		protected void TimeOut()
		{
			Timer.Exceed();
		}

		/// <summary>
		/// True while the state's timer has no end.
		/// </summary>
		protected bool IsNeverTimeOut()
		{
			return Timer.IsInfinity();
		}
	}
}
