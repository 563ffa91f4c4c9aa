/*
 * Runs a layered AI state machine for one stage unit. AIContext carries the unit, its perception
 * and one BehaviourContext per LayerTag. AI_HFSM builds AIState objects from an AISubFSMDescriptor
 * and resolves ObjectData into actors and event sources through that context. Layer events go
 * through AI_HFSMImpl, whose DoEventImpl hands them back to AI_HFSM.Input, so hierarchy dispatch
 * and state input meet in one place. ApplyDescriptor must run before states are created or looked
 * up, because those paths read the descriptor.
 */
using System;
using Unique.FSM;
using System.Collections.Generic;
using Unique.StageUnits;
using Unique.AIEngine;
using Metadata;

namespace Unique
{
	public class AIContext
	{
		public AI_TopFSM topFSM;
		public StageUnit stageUnit;
		public PreceptionContext AIPreceptionContext;

		//context is based on each layer
		public Dictionary<LayerTag, BehaviourContext> contexts;
	}

	/// <summary>
	/// Per-layer behaviour state: the chosen skill, a target with a taunt override, move speed, and
	/// a waypoint route with a direction flag.
	/// </summary>
	public class BehaviourContext
	{
		public BehaviourContext()
		{
			PreceptionContext = new PreceptionContext();

			_targetObject = new ObjectData();
			_tauntTargetObject = new ObjectData();

			waypoints = new List<StageUnitMetadata>();
			// Starts at -1, which lies outside every index of waypoints.
			waypointIndex = -1;

			moveForward = true;
		}

		public AI_HFSM subFSM;
		public PreceptionContext PreceptionContext;

		public int selectedSkillID;
		public int sectionCount;

		private readonly ObjectData _targetObject;
		private readonly ObjectData _tauntTargetObject;

		/// <summary>
		/// A taunt target wins while it is not Empty; otherwise the ordinary target is returned.
		/// Example: with a normal target set and then a taunt target assigned, callers see the
		/// taunt target until ClearTauntTargetObject runs.
		/// </summary>
		public ObjectData targetObject
		{
			get
			{
				if(_tauntTargetObject.Empty())
					return _targetObject;
				return _tauntTargetObject;
			}
		}

		public void SetTargetObject(int objectType, int id)
		{
			_targetObject.Assign(objectType, id);
		}

		public void ClearTargetObject()
		{
			_targetObject.Clear();
		}

		public void SetTauntTargetObject(int objectType, int id)
		{
			_tauntTargetObject.Assign(objectType, id);
		}

		/// <summary>
		/// Also clears the ordinary target, so after a taunt ends targetObject reports an empty
		/// target rather than falling back to the one chosen before the taunt.
		/// </summary>
		public void ClearTauntTargetObject()
		{
			_tauntTargetObject.Clear();
			_targetObject.Clear();
		}

		public float moveSpeed;

		public List<StageUnitMetadata> waypoints;
		public int waypointIndex;
		public bool moveForward;
	}

	public class AIEvent : LayerEvent
	{
		public AIEvent(int id, LayerTag layer) : base(id, layer) { }
		/// <summary>
		/// With no arguments the event carries AIStateType.Current as its ID and addresses the top
		/// layer.
		/// </summary>
		public AIEvent() : base(AIStateType.Current, LayerTag.TopLayer) { }
	}

	public class SyncPointEvent : AIEvent
	{
		public bool waitSync;
	}

	public class FiniteAIEvent : AIEvent
	{
		public FiniteAIEvent(LayerTag layer) : base(AIStateType.Current, layer) { }
	}	

	public class ResetAIEvent : AIEvent
	{
		public ResetAIEvent(LayerTag layer) : base(AIStateType.Current, layer) { }
	}


	public class AI_HFSM : FiniteStateMachine<AIContext>, IFiniteStateMachine, IHFSM, IEventSourceFinder, IActorFinder, IObjectDataFinder
	{
		private AISubFSMDescriptor _data;

		private readonly AI_HFSMImpl _hfsmimpl;

		public AI_HFSM(AIContext content) : base(content)
		{
			//sub machine always set Top layer tag!
			_hfsmimpl = new AI_HFSMImpl(this, LayerTag.TopLayer);
		}

		/// <summary>
		/// Stores the descriptor that all state lookups read and registers _CreateEnterState as the
		/// EnterStateConstructor delegate.
		/// </summary>
		public void ApplyDescriptor(AISubFSMDescriptor data)
		{
			_data = data;

			EnterStateConstructor = _CreateEnterState;
		}

		/// <summary>
		/// Looks up the context for this machine's Layer in the current state's shared AIContext
		/// and returns null when that layer has no entry. CurrentState must be set, because it is
		/// dereferenced without a check.
		/// </summary>
		protected virtual BehaviourContext _GetBehaviourContext()
		{
			BehaviourContext bctx = null;

			CurrentState.Content.contexts.TryGetValue(Layer, out bctx);
			return bctx;
		}

		public IActor GetActor(ObjectData data)
		{
			IActor actor = null;

			switch(data.objectType)
			{
			case ObjectType.Character:
				{
					actor = stageUnit;
				}
				break;
			case ObjectType.Monster:
				{
					actor = stageUnit.GetMaster();
				}
				break;
			// Target is resolved through the layer's behaviour context, not the manager; with no
			// context the switch breaks and the result stays null.
			case ObjectType.Target:
				{
					BehaviourContext bctx = _GetBehaviourContext();
					if(bctx != null)
					{
						// A target that itself points to Target would re-enter this case with the
						// same context and recurse without end, so it is refused with null.
						if(bctx.targetObject.objectType == ObjectType.Target)
						{
							global::Console.Error.WriteLine("invalid relation between ObjectType.Target");
							return null;
						}

						return GetActor(bctx.targetObject);
					}
				}
				break;
			case ObjectType.Pet:
				{
					actor = stageUnit.GetPetByOrderType((PetOrderType)data.id);
				}
				break;

			// Every other object type is looked up in StageUnitManager.
			default:
				actor = StageUnitManager.Instance.GetActor(data);
				break;
			}

			return actor;
		}

		public IEventSource GetEventSource(ObjectData data)
		{
			IEventSource source = null;

			switch(data.objectType)
			{
			case ObjectType.None:
				{
					source = null;
				}
				break;
			case ObjectType.Character:
				{
					source = stageUnit;
				}
				break;
			case ObjectType.Monster:
				{
					source = stageUnit.GetMaster();
				}
				break;
			case ObjectType.Pet:
				{
					source = stageUnit.GetPetByOrderType((PetOrderType)data.id);
				}
				break;
			// Unlike GetActor, Target is not resolved through the behaviour context here; it goes
			// to StageUnitManager along with every unlisted type.
			case ObjectType.Target:
			default:
				source = StageUnitManager.Instance.GetEventSource(data);
				break;
			}

			return source;
		}

		/// <summary>
		/// Linear scan; when two descriptors share a stateType, the first one in the list is used.
		/// </summary>
		private AIStateDescriptor _FindStateDataByType(int targetType)
		{
			List<AIStateDescriptor> states = _data.states;
			for(int i = 0, count = states.Count; i < count; ++i)
			{
				AIStateDescriptor target = states[i];
				if(target.stateType == targetType)
					return target;
			}

			return null;
		}

		/// <summary>
		/// Logs and returns null when the descriptor has no state of that type.
		/// </summary>
		public AIState CreateState(int targetType)
		{
			AIStateDescriptor sd = _FindStateDataByType(targetType);
			if(sd == null)
			{
				global::Console.Error.WriteLine("invalid state type[{0}] on AI {1}", targetType, this);
				return null;
			}

			return _CreateState(sd);
		}

		/// <summary>
		/// Falls back to AIStateType.Current (-1) when there is no current state or it is not an
		/// AIState.
		/// </summary>
		public int CurrentStateType
		{
			get
			{
				AIState state = CurrentState as AIState;
				if(state != null)
				{
					return state.StateType;
				}
				else
				{
					return AIStateType.Current;
				}
			}
		}

		/// <summary>
		/// The valid startStateIndex range is 0 to states.Count - 1. Any other value logs and
		/// yields no entry state.
		/// </summary>
		private State _CreateEnterState()
		{
			if(_data.startStateIndex < 0 || _data.startStateIndex >= _data.states.Count)
			{
				string path = string.Empty;
				global::Console.Error.WriteLine("startState is not available on ai data. path[{0}]. {1}", path, this);
				return null;
			}

			return _CreateState(_data.states[_data.startStateIndex]);
		}

		/// <summary>
		/// Picks the state class from stateTemplateType. An unlisted template type leaves state
		/// null, so no descriptor is applied and null is returned.
		/// </summary>
		protected virtual AIState _CreateState(AIStateDescriptor stateData)
		{
			if(AI_TopFSM.DebugMode)
			{
				AI_TopFSM.Log(string.Format("State Template[{0}] text[{1}] create on AI Player[{2}].", stateData.stateTemplateType, stateData.text, stageUnit.ID), stageUnit.ObjectData);
			}

			AIState state = null;

			switch(stateData.stateTemplateType)
			{
			case AIStateTemplateType.normal:
				state = new AIState(Content, this);
				break;

			case AIStateTemplateType.special:
				state = new SpecialAIState(Content, this);
				break;

			case AIStateTemplateType.strategyPoint:
				state = new StrategyPointState(Content, this);
				break;
			}

			if(state != null)
				state.ApplyDescriptor(stateData);
			return state;
		}


		public override bool Input(Event e)
		{
			return base.Input(e);
		}

		public void RaiseEvent(LayerEvent e)
		{
			_hfsmimpl.RaiseEvent(e);
		}

		public virtual void AddChild(IHFSM child)
		{
			_hfsmimpl.AddChild(child);
		}

		public virtual void RemoveChild(LayerTag layer)
		{
			_hfsmimpl.RemoveChild(layer);
		}

		public virtual void RemoveALLChildren()
		{
			_hfsmimpl.RemoveALLChildren();
		}

		/// <summary>
		/// The hierarchy part is stopped before the machine's own base Stop runs.
		/// </summary>
		public override void Stop()
		{
			_hfsmimpl.Stop();

			base.Stop();
		}

		public virtual bool DoEvent(LayerEvent e)
		{
			return _hfsmimpl.DoEvent(e);
		}


		/// <summary>
		/// With no descriptor this returns an empty string. With empty descriptor text it returns a
		/// built label that embeds GetStateText for the current state.
		/// </summary>
		public string GetFSMText()
		{
			if(_data != null)
			{
				if(_data.text.IsNullOrEmptyEx())
				{
					return string.Format("SubFSM State[from SelectedData(id[{0}])]", GetStateText(CurrentStateType));
				}

				return _data.text;
			}

			return string.Empty;
		}

		/// <summary>
		/// Returns the text of the first descriptor whose stateType matches, or else an "Invalid
		/// state id" message. When CurrentStateType is -1 and no descriptor uses -1, GetFSMText
		/// embeds this message.
		/// </summary>
		public string GetStateText(int stateType)
		{
			for(int i = 0; i < _data.states.Count; ++i)
			{
				AIStateDescriptor sData = _data.states[i];
				if(sData.stateType == stateType)
				{
					return sData.text;
				}
			}

			return string.Format("Invalid state id[{0}]", stateType.ToString());
		}

		//IHFSM implement

		public IHFSM Parent
		{
			get { return _hfsmimpl.Parent; }
			set { _hfsmimpl.Parent = value; }
		}

		public List<IHFSM> Children
		{
			get { return _hfsmimpl.Children; }
			set { _hfsmimpl.Children = value; }
		}


		/// <summary>
		/// The setter can replace the top-layer tag given in the constructor, and
		/// _GetBehaviourContext keys its lookup on this value.
		/// </summary>
		public LayerTag Layer
		{
			get { return _hfsmimpl.Layer; }
			set { _hfsmimpl.Layer = value; }
		}


		public override string ToString()
		{
			return stageUnit.ToString() + string.Format("    ~~ SubFSM Text[{0}]/CurrentState[{1}]/AiID[{2}]", _data != null ? (_data.text != null ? _data.text : "NULL") : "NULL"
					, CurrentState != null ? CurrentState.ToString() : "NULL", stageUnit.AITemplateID);
		}

		public StageUnit stageUnit { get { return Content.stageUnit; } }
	}

	/// <summary>
	/// Bridges the generic hierarchy implementation to AI_HFSM: events dispatched to it are fed to
	/// the machine's Input, and it takes its finished state and owner from the machine.
	/// </summary>
	public class AI_HFSMImpl : HFSMImpl
	{
		protected AI_HFSM _AI;

		public AI_HFSMImpl(AI_HFSM ai, LayerTag layer) : base(layer)
		{
			_AI = ai;
		}

		protected override bool DoEventImpl(LayerEvent e)
		{
			return _AI.Input(e);
		}

		protected override void _StopImpl()
		{
		}

		public override bool Finited { get { return _AI.Finited; } }

		protected override IHFSM _Owner { get { return _AI; } }
	}
}
