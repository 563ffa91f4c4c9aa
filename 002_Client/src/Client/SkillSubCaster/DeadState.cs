using Unique.FSM;
using Unique;

namespace Client.SkillSubCaster
{
	/// <summary>
	/// 等待状态。
	/// </summary>
	public class DeadState : FSMState
	{
		public DeadState(SkillSubCaster content)
			: base(content, FSMStateType.Dead)
		{
		}

		protected override void _OnReset()
		{
		}

		/// <summary>
		/// 进入状态后修改状态参数，等待Tick。
		/// </summary>
		/// <param name="e"></param>
		/// <param name="lastState"></param>
		protected override void _OnEnter(Event e, FiniteStateMachine<SkillSubCaster>.State lastState)
		{
			// Waits DisapperTime after the cast ends before moving to the disappear state.
			RedefineTimer(Content.DisapperTime);
		}

		/// <summary>
		/// 退出状态前做清理。
		/// </summary>
		/// <param name="e"></param>
		/// <param name="nextState"></param>
		protected override void _OnExit(Event e, FiniteStateMachine<SkillSubCaster>.State nextState)
		{
		}

		/// <summary>
		/// 处理外部事件。
		/// </summary>
		/// <param name="e"></param>
		/// <returns></returns>
		protected override FiniteStateMachine<SkillSubCaster>.State _DoEvent(Event e)
		{
			return this;
		}

		/// <summary>
		/// 轮询。
		/// </summary>
		/// <param name="deltaTime"></param>
		/// <returns></returns>
		protected override FiniteStateMachine<SkillSubCaster>.State _DoTick(float deltaTime)
		{
			// Waits here only; no effects are cast in this state.
			if (IsTimeOut())
			{
				return new DisapperState(Content);
			}
			return this;
		}
	}
}
