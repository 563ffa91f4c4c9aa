/*
 * Camera state machine over a SmartCamera that starts in a StayState and reports the active
 * state's type, giving Stay whenever the current state is not an FSMState.
 */
using UnityEngine;

namespace Unique.Cameras
{
	public class FSM : Unique.FSM.FiniteStateMachine<SmartCamera>
	{
		public FSM(SmartCamera content)
			: base(content)
		{
			EnterStateConstructor = CreateEnterState;
		}

		public Unique.FSM.FiniteStateMachine<SmartCamera>.State CreateEnterState()
		{
			return new StayState(Content);
		}

		public FSMStateType CurrentStateType
		{
			get
			{
				var state = CurrentState as FSMState;
				if (state != null)
					return state.StateType;
				return FSMStateType.Stay;
			}
		}
	}
}
