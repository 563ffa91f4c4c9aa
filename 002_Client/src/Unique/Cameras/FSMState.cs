/*
 * Base for camera states that tags each instance with an FSMStateType so other code can tell
 * states apart.
 */
using UnityEngine;

namespace Unique.Cameras
{
	public class FSMState : Unique.FSM.FiniteStateMachine<SmartCamera>.State
	{
		public FSMState(SmartCamera content, FSMStateType type)
			: base(content)
		{
			_stateType = type;
		}

		public FSMStateType StateType
		{
			get { return _stateType; }
		}

		private FSMStateType _stateType;
	}
}
