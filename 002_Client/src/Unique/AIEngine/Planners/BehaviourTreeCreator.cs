/*
 * Builds a behaviour tree for a client stage by working backward from the stage's victory targets.
 * CreateBehaviourTreeCreator loads the stage template and its spawn infos, and builds one FSM
 * graph list per AI template. It places a goal node for each valid victory target under a
 * RootNode. It then expands goals depth-first through _subGoalStack: _HandleSubGoal turns the FSM
 * transitions that lead into a goal's state into child nodes, with ParallelNode for alternatives
 * and SequenceNode for conditions that must all hold. Leaves owned by other AI templates then get
 * branch goals, and leaves that are not start states are pruned. The helpers read per-build fields
 * that are set at the start of that method and cleared at its end, so they are only meaningful
 * during a build.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Metadata;
using Unique.Expression2;
namespace Unique.AIEngine.Planners
{
	using Simulator = global::Client.Simulator.SimulatorImpl;
	
	public class BehaviourTreeCreator
	{
		/// <summary>
		/// Shared scratch meta, static so every instance uses the same object; each use clears and
		/// refills it just before passing it to _GetSubTree.
		/// </summary>
		private static ObjectMeta _tempMetaObject = new ObjectMeta();
		/// <summary>
		/// Nodes still waiting to be expanded; _AddSubGoal pushes onto it, and the loops in
		/// CreateBehaviourTreeCreator and _GetSubTree pop until it is empty.
		/// </summary>
		private Stack<NodeBase> _subGoalStack;
		/// <summary>
		/// Keyed by AI template id; each entry holds one FSMGraph per special sub-FSM of that
		/// template, so an FSMIndex on a spawn info or goal indexes straight into the list.
		/// </summary>
		private Dictionary<int, FSMGraphList> _fsmGraph;

		/// <summary>
		/// Per-build state: set by CreateBehaviourTreeCreator and set back to null before it
		/// returns a tree.
		/// </summary>
		private StageTemplate _stageTemplate;
		private ClientStageTemplate _clientStageTemplate;
		private List<SpawnMonsterInfo> _spawnInfos;

		public BehaviourTreeCreator()
		{
			_subGoalStack = new Stack<NodeBase>();
			_fsmGraph = new Dictionary<int, FSMGraphList>();
		}

		/// <summary>
		/// Returns null if the client stage points at a missing stage, or if a spawned unit uses a
		/// missing AI template; otherwise returns a tree whose root children are the victory goals.
		/// </summary>
		public BehaviourTree CreateBehaviourTreeCreator(
			ClientStageTemplate clientStageTemplate)
		{
			// Clears anything an earlier call left behind, since its early returns skip the
			// cleanup at the end.
			_spawnInfos = null;
			_fsmGraph.Clear();

			BehaviourTree behaviourTree = null;
			RootNode rootNode = new RootNode();

			_clientStageTemplate = clientStageTemplate;
			int stageID = _clientStageTemplate.stageID;
			_stageTemplate = MetadataManager.Instance.GetTemplate<StageTemplate>(stageID);

			if (_stageTemplate == null)
			{
				Console.Error.WriteLine("client stage(id=\"{0}\") link to an invalid stage(id=\"{1}\").",
					_clientStageTemplate.id, stageID);

				return null;
			}

			_spawnInfos = PlannerUtility.GetSpawnMonsterInfos(_stageTemplate);

			// Builds a graph list only once per distinct AI template id; for example, three spawns
			// sharing template 7 produce a single entry.
			for (int i = 0; i < _spawnInfos.Count; i++)
			{
				int aiTemplateID = _spawnInfos[i].aiTemplateID;
				if (!_fsmGraph.ContainsKey(aiTemplateID))
				{
					var aiTemplate = MetadataManager.Instance.GetTemplate<AITemplate>(aiTemplateID);
					if (aiTemplate == null)
					{
						Console.Error.WriteLine("stage(id=\"{0}\") contains invalid AI(id=\"{1}\")",
							_stageTemplate.id, _stageTemplate.AI);

						return null;
					}

					FSMGraphList fsmList = new FSMGraphList();
					fsmList.template = aiTemplate;
					// Graphs are added in specialAI order, so FSMIndex i refers to specialAI[i].
					for (int j = 0; j < aiTemplate.descriptor.specialAI.Count; j++)
					{
						AISubFSMDescriptor fsmDesc = aiTemplate.descriptor.specialAI[j];
						fsmList.fsmGraph.Add(new FSMGraph(fsmDesc));
					}
					_fsmGraph.Add(aiTemplateID, fsmList);
				}
			}

			// 删除与AIState不能对应的SpawnInfo
			for (int i = _spawnInfos.Count - 1; i >= 0; i--)
			{
				// The loop runs from the end so that RemoveAt only shifts entries that have
				// already been checked.
				SpawnMonsterInfo spawnInfo = _spawnInfos[i];
				// Entries with a negative FSMIndex are kept here; the victory loop below reports
				// and skips them.
				if (spawnInfo.FSMIndex < 0)
					continue;
				FSMGraph fsm = _fsmGraph[spawnInfo.aiTemplateID].fsmGraph[spawnInfo.FSMIndex];
				int stateType = fsm.fsmDesc.states[spawnInfo.StateIndex].stateType;
				if (fsm.GetNode(stateType) == null)
					_spawnInfos.RemoveAt(i);
			}

			List<ObjectMeta> goalMetas = PlannerUtility.GetVictoryTargets(_clientStageTemplate);

			for (int i = 0; i < goalMetas.Count; i++)
			{
				ObjectMeta goalMeta = goalMetas[i];
				SpawnMonsterInfo spawnInfo = new SpawnMonsterInfo();
				// Matches by meta type and unit id, and the first matching spawn info wins.
				if (_GetSpawnInfo(goalMeta, ref spawnInfo))
				{
					// Skips targets in a group the simulator has removed, or whose difficulty mask
					// shares no bit with the stage difficulty; for example, mask 0b0110 with
					// difficulty 0b0001 gives 0, so the target is skipped.
					if (Simulator.IsRemovedGroup(spawnInfo.group)
						|| ((spawnInfo.difficultyMask & _clientStageTemplate.difficulty) == 0))
					{
						continue;
					}

					if (spawnInfo.FSMIndex < 0)
					{
						Console.Error.WriteLine("monster(id=\"{0}\") in stage contains invalid fsm({1}).\n"
							+ "target state name is {2}",
							spawnInfo.aiTemplateID, spawnInfo.FSMName, spawnInfo.StateName);
						continue;
					}

					FSMGraph fsmGraph = _fsmGraph[spawnInfo.aiTemplateID].fsmGraph[spawnInfo.FSMIndex];
					AIStateDescriptor state = fsmGraph.fsmDesc.states[spawnInfo.StateIndex];

					// 剔除SpawnInfo和AIState对应不上的情况
					if (fsmGraph.GetNode(state.stateType) == null)
						continue;

					StageUnitGoal newGoal = new StageUnitGoal();
					newGoal.meta.metaType = goalMeta.metaType;
					newGoal.meta.id = goalMeta.id;
					newGoal.AITemplate = spawnInfo.aiTemplateID;
					newGoal.FSMIndex = spawnInfo.FSMIndex;
					newGoal.StateIndex = spawnInfo.StateIndex;
					newGoal.ActionIndex = spawnInfo.ActionIndex;
					newGoal.StartState = spawnInfo.StartState;
					newGoal.TargetGroup = spawnInfo.group;

					rootNode.Add(newGoal);
				}
				else
				{
					Console.Error.WriteLine(
						"stage(\"{0}\") contains an invalid stage unit(for client stage \"{1}\").\ntype=\"{2}\" id=\"{3}\".",
						_stageTemplate.AI, _clientStageTemplate.id, goalMeta.metaType, goalMeta.id);
				}
			}

			// Seeds the stack with the root's children; each popped ActionNode is given a child by
			// _HandleSubGoal, which is then pushed, so expansion continues until nothing new is
			// produced.
			_AddSubGoal(rootNode);

			while (_subGoalStack.Count != 0)
			{
				NodeBase subGoal = _subGoalStack.Pop();
				_AddSubGoal(subGoal);
			}

			StringBuilder output = new StringBuilder();
			output.Append("======== BT Dump ========\n");
			BehaviourTree.DumpNode(rootNode, output);

			// Adds branch goals under leaves owned by AI templates other than the stage's own, and
			// pushes them; the loop below expands those new goals.
			_SpawnNonStageAILeafNode(rootNode);

			while (_subGoalStack.Count != 0)
			{
				NodeBase subGoal = _subGoalStack.Pop();
				_AddSubGoal(subGoal);
			}

			StringBuilder output1 = new StringBuilder();
			output1.Append("======== BT Dump For NonStageAI ========\n");
			BehaviourTree.DumpNode(rootNode, output1);

			// Since removed some unnecessary subgoal, we have to remove some unreachable AI Units.
			while (_RemoveUnreachableGoal(rootNode)) ;

			StringBuilder output2 = new StringBuilder();
			output2.Append("======== BT Dump After MultipleBTConnect ========\n");
			BehaviourTree.DumpNode(rootNode, output2);

			// The finished tree keeps only the nodes; the lookup tables are emptied so a later
			// build starts fresh.
			_spawnInfos = null;
			_fsmGraph.Clear();

			behaviourTree = new BehaviourTree(rootNode);

			_stageTemplate = null;
			_clientStageTemplate = null;

			return behaviourTree;
		}

		/// <summary>
		/// Recurses through the tree. An ActionNode follows its single child; any other node is
		/// treated as a DecorateNode and its children are visited last to first. At a leaf
		/// ActionNode owned by another AI template, the first spawn info with that template id is
		/// checked against group and difficulty, and a sequence holding a new branchAI
		/// StageUnitGoal is hung under the leaf.
		/// </summary>
		private void _SpawnNonStageAILeafNode(NodeBase goal)
		{
			if (goal.HasChildNode())
			{
				if (goal is ActionNode)
				{
					var an = goal as ActionNode;
					_SpawnNonStageAILeafNode(an.child);
				}
				else
				{
					var cn = goal as DecorateNode;
					for (int i = cn.children.Count - 1; i >= 0; --i)
					{
						NodeBase subgoal = cn.children[i];
						_SpawnNonStageAILeafNode(subgoal);
					}
				}
			}
			else
			{
				var an = goal as ActionNode;
				// Leaves that are not ActionNodes, and leaves of the stage's own AI, are left as
				// they are.
				if (an != null && an.AITemplate != _stageTemplate.AI)
				{
					SpawnMonsterInfo spawnInfo = new SpawnMonsterInfo();
					if (_GetSpawnInfo(an.AITemplate, ref spawnInfo)
						&& _CheckSpawnMonster(spawnInfo, _clientStageTemplate.difficulty))
					{
						StageUnitGoal newGoal = new StageUnitGoal();
						newGoal.meta.id = spawnInfo.unitID;
						newGoal.meta.metaType = spawnInfo.type;
						newGoal.difficultyMask = spawnInfo.difficultyMask;
						newGoal.AITemplate = spawnInfo.aiTemplateID;
						newGoal.FSMIndex = spawnInfo.FSMIndex;
						newGoal.StateIndex = spawnInfo.StateIndex;
						newGoal.ActionIndex = spawnInfo.ActionIndex;
						newGoal.StartState = spawnInfo.StartState;
						newGoal.TargetGroup = spawnInfo.group;

						newGoal.branchAI = true;

						SequenceNode seq = new SequenceNode();
						seq.Add(newGoal);

						// The leaf had no child, so attaching the sequence turns it into an inner
						// node; the pushed goal is expanded by the caller's loop.
						an.child = seq;

						_subGoalStack.Push(newGoal);
					}
				}
			}
		}

		/// <summary>
		/// Returns true if this pass removed at least one leaf. An ActionNode leaf counts as
		/// unreachable when it is not a start state; any other childless node, such as an empty
		/// sequence, always counts as unreachable.
		/// </summary>
		private bool _RemoveUnreachableGoal(NodeBase goal)
		{
			if (!goal.HasChildNode())
			{
				bool unreachable = false;
				if (goal is ActionNode)
				{
					ActionNode an = goal as ActionNode;
					unreachable = !an.StartState;
				}
				else
				{
					unreachable = true;
				}
				// Removal only counts when the leaf has a parent and RemoveChild reports success,
				// so the parentless root is never removed.
				return unreachable && (goal.parent != null && goal.parent.RemoveChild(goal));
			}
			else
			{
				bool modified = false;
				if (goal is ActionNode)
				{
					var an = goal as ActionNode;
					modified |= _RemoveUnreachableGoal(an.child);
				}
				else
				{
					var cn = goal as DecorateNode;
					// Walks children from last to first so a removal does not make the loop skip
					// the next child.
					for (int i = cn.children.Count - 1; i >= 0; --i)
					{
						NodeBase subgoal = cn.children[i];
						modified |= _RemoveUnreachableGoal(subgoal);
					}
				}
				return modified;
			}
		}

		/// <summary>
		/// Does not build anything for decorate nodes; it only queues their children. For an
		/// ActionNode, the child set by _HandleSubGoal is pushed even if it is null, and a null
		/// popped later is ignored.
		/// </summary>
		private void _AddSubGoal(NodeBase goal)
		{
			if (goal != null)
			{
				if (goal is ActionNode)
				{
					_HandleSubGoal(goal as ActionNode);
					_subGoalStack.Push((goal as ActionNode).child);
				}
				else
				{
					var cn = goal as DecorateNode;
					if (cn.children != null)
					{
						// Children are pushed in order, so the last child is popped and expanded
						// first.
						foreach (var item in (goal as DecorateNode).children)
						{
							_subGoalStack.Push(item);
						}
					}
				}
			}
		}

		/// <summary>
		/// Dispatches on the parsed node kind; any other expression kind yields null.
		/// </summary>
		private NodeBase _HandleExpression(IVariableExpression expression, 
			ComplexConditionData data, ActionNode subGoal,
			FSMGraph fsmGraph, AIStateDescriptor state, FSMGraphNode node, 
			int difficulty, Func<SpawnMonsterInfo, int, bool> nodeFilter)
		{
			if (expression is VariableExpression)
				return _HandleVariableExpression(expression as VariableExpression,
					data, subGoal, fsmGraph, state, node, difficulty, nodeFilter);
			else if (expression is Variable)
				return _HandleVariable(expression as Variable,
					data, subGoal, fsmGraph, state, node, difficulty, nodeFilter);

			return null;
		}

		/// <summary>
		/// The variable key is matched against condition ids, and the first matching condition is
		/// converted; a key with no matching condition yields null.
		/// </summary>
		private NodeBase _HandleVariable(Variable variable,
			ComplexConditionData data, ActionNode subGoal,
			FSMGraph fsmGraph, AIStateDescriptor state, FSMGraphNode node,
			int difficulty, Func<SpawnMonsterInfo, int, bool> nodeFilter)
		{
			for (int i = 0; i < data.conditions.Count; ++i)
			{
				ConditionDescriptor condition = data.conditions[i];
				if (condition.id == variable.Key)
				{
					return _HandleConditionDescriptor(condition, subGoal, fsmGraph, state, node,
						difficulty, nodeFilter);
				}
			}

			return null;
		}

		/// <summary>
		/// OR builds a parallel holding whichever operands produced a node, which may leave it
		/// empty. AND builds a sequence and returns null if either operand fails. A lone operand
		/// with kNoOp is wrapped in a sequence. For example, A and (B or C) with B unmatched gives
		/// sequence[A, parallel[C]].
		/// </summary>
		private NodeBase _HandleVariableExpression(VariableExpression expression,
			ComplexConditionData data, ActionNode subGoal,
			FSMGraph fsmGraph, AIStateDescriptor state, FSMGraphNode node, 
			int difficulty, Func<SpawnMonsterInfo, int, bool> nodeFilter)
		{
			if (expression.Expression1 != null && expression.Expression2 != null)
			{
				switch (expression.Operator)
				{
					case OperatorType.kOrOperator:
						{
							ParallelNode parallel = new ParallelNode();
							NodeBase goal1 = _HandleExpression(expression.Expression1, 
								data, subGoal, fsmGraph, state, node,
								difficulty, nodeFilter);
							if (goal1 != null)
								parallel.Add(goal1);
							NodeBase goal2 = _HandleExpression(expression.Expression2, 
								data, subGoal, fsmGraph, state, node,
								difficulty, nodeFilter);
							if (goal2 != null)
								parallel.Add(goal2);
							return parallel;
						}

					case OperatorType.kAndOperator:
						{
							SequenceNode sequence = new SequenceNode();
							NodeBase goal1 = _HandleExpression(expression.Expression1,
								data, subGoal, fsmGraph, state, node, 
								difficulty, nodeFilter);
							if (goal1 != null)
								sequence.Add(goal1);
							else
								return null;

							NodeBase goal2 = _HandleExpression(expression.Expression2,
								data, subGoal, fsmGraph, state, node,
								difficulty, nodeFilter);
							if (goal2 != null)
								sequence.Add(goal2);
							else
								return null;
							return sequence;
						}

					// Negated conditions are not turned into goals; the whole expression branch
					// returns null.
					case OperatorType.kNot:
						Console.Error.WriteLine("need not goal.");
						return null;
				}
			}
			else if (expression.Expression1 != null && expression.Operator == OperatorType.kNoOp)
			{
				SequenceNode sequence = new SequenceNode();
				NodeBase goal1 = _HandleExpression(expression.Expression1,
					data, subGoal, fsmGraph, state, node, difficulty, nodeFilter);
				if (goal1 != null)
					sequence.Add(goal1);
				return sequence;
			}

			return null;
		}

		/// <summary>
		/// Turns one transition condition into the goal some unit must reach for the condition to
		/// hold. It handles area, group monster, character FSM and gadget conditions, each filtered
		/// through nodeFilter. Any other condition type becomes a DummyGoal for the source state of
		/// the transition in the same FSM.
		/// </summary>
		private NodeBase _HandleConditionDescriptor(ConditionDescriptor condition, 
			ActionNode subGoal, FSMGraph fsmGraph, AIStateDescriptor state, FSMGraphNode node,
			int difficulty, Func<SpawnMonsterInfo, int, bool> nodeFilter)
		{
			if (condition is OnAreaDescriptor)
			{
				OnAreaDescriptor desc = condition as OnAreaDescriptor;
				ObjectMeta areaMeta = new ObjectMeta();
				areaMeta.id = desc.areaObject.id;
				// The area's own spawn entry supplies the AI template, FSM and state that the goal
				// copies.
				areaMeta.metaType = StageUnitMetadataType.AreaUnit;
				SpawnMonsterInfo spawnInfo = new SpawnMonsterInfo();
				if (_GetSpawnInfo(areaMeta, ref spawnInfo))
				{
					if (nodeFilter(spawnInfo, difficulty))
					{
						StageUnitGoal goal = new StageUnitGoal();
						goal.meta.id = areaMeta.id;
						goal.meta.metaType = areaMeta.metaType;
						goal.difficultyMask = spawnInfo.difficultyMask;
						goal.AITemplate = spawnInfo.aiTemplateID;
						goal.FSMIndex = spawnInfo.FSMIndex;
						goal.StateIndex = spawnInfo.StateIndex;
						goal.ActionIndex = spawnInfo.ActionIndex;
						goal.StartState = spawnInfo.StartState;
						goal.TargetGroup = spawnInfo.group;

						return goal;
					}
					return null;
				}
				return null;
			}
			else if (condition is GroupMonsterStateDescriptor)
			{
				GroupMonsterStateDescriptor desc = condition as GroupMonsterStateDescriptor;
				// there must only be one
				StageUnitMetadata unitMeta = _stageTemplate.GetFirstStageUnitMetadata(desc.groupID);
				if (unitMeta != null)
				{
					ObjectMeta goalMeta = new ObjectMeta();
					goalMeta.id = unitMeta.id;
					goalMeta.metaType = unitMeta.type;
					SpawnMonsterInfo spawnInfo = new SpawnMonsterInfo();
					if (_GetSpawnInfo(goalMeta, ref spawnInfo))
					{
						if (nodeFilter(spawnInfo, difficulty))
						{
							NodeBase newSubgoal = null;
							GroupMonsterGoal goal = new GroupMonsterGoal();
							goal.groupID = desc.groupID;
							goal.difficultyMask = spawnInfo.difficultyMask;
							goal.descriptor.AssignedFrom(desc);
							goal.AITemplate = spawnInfo.aiTemplateID;
							goal.FSMIndex = spawnInfo.FSMIndex;
							goal.StateIndex = spawnInfo.StateIndex;
							goal.ActionIndex = spawnInfo.ActionIndex;
							goal.StartState = spawnInfo.StartState;
							goal.TargetGroup = spawnInfo.group;
							SpawnMonsterInfo info = new SpawnMonsterInfo();
							// When the target unit is visible to an AI actor, that actor's subtree
							// is placed before the goal in a sequence, so the actor's goals come
							// first.
							if (_GetVisibleToAIInfo(goalMeta, ref info))
							{
								_tempMetaObject.Clear();
								_tempMetaObject.id = info.aiActorUnitID;
								_tempMetaObject.metaType = info.aiActorMetaType;
								var subgoal = _GetSubTree(_tempMetaObject);
								if (subgoal != null)
								{
									SequenceNode seqNode = new SequenceNode();
									seqNode.Add(subgoal);
									seqNode.Add(goal);
									newSubgoal = seqNode;
								}
								else
									newSubgoal = goal;
							}
							else
								newSubgoal = goal;

							// When the group's AI template differs from the goal being expanded,
							// the spawning actor's subtree is also put in front, giving for
							// example sequence[actorTree, sequence[visibleTree, groupGoal]].
							if (goal.AITemplate != subGoal.AITemplate)
							{
								_tempMetaObject.Clear();
								_tempMetaObject.id = spawnInfo.aiActorUnitID;
								_tempMetaObject.metaType = spawnInfo.aiActorMetaType;
								var newsubgoal = _GetSubTree(_tempMetaObject);
								if (newsubgoal != null)
								{
									SequenceNode seqNode = new SequenceNode();
									seqNode.Add(newsubgoal);
									seqNode.Add(newSubgoal);
									newSubgoal = seqNode;
								}
							}

							return newSubgoal;
						}
						return null;
					}
					return null;
				}
				return null;
			}
			else if (condition is CharacterFSMStateDescriptor)
			{
				CharacterFSMStateDescriptor desc = condition as CharacterFSMStateDescriptor;
				ObjectMeta goalMeta = new ObjectMeta();
				goalMeta.id = desc.target.id;
				goalMeta.metaType = StageUnitMetadataType.NormalMonster;
				SpawnMonsterInfo spawnInfo = new SpawnMonsterInfo();
				// The target id is looked up first as a normal monster and then as a monster birth
				// point; if neither matches, the condition yields null.
				if (!_GetSpawnInfo(goalMeta, ref spawnInfo))
				{
					goalMeta.metaType = StageUnitMetadataType.MonsterBirthPoint;
					if (!_GetSpawnInfo(goalMeta, ref spawnInfo))
						return null;
				}

				if (nodeFilter(spawnInfo, difficulty))
				{
					StageUnitGoal goal = new StageUnitGoal();
					goal.meta.id = goalMeta.id;
					goal.meta.metaType = goalMeta.metaType;
					goal.difficultyMask = spawnInfo.difficultyMask;
					goal.AITemplate = spawnInfo.aiTemplateID;
					goal.FSMIndex = spawnInfo.FSMIndex;
					goal.StateIndex = spawnInfo.StateIndex;
					goal.ActionIndex = spawnInfo.ActionIndex;
					goal.StartState = spawnInfo.StartState;
					goal.TargetGroup = spawnInfo.group;
					SpawnMonsterInfo info = new SpawnMonsterInfo();
					if (_GetVisibleToAIInfo(goalMeta, ref info))
					{
						_tempMetaObject.Clear();
						_tempMetaObject.id = info.aiActorUnitID;
						_tempMetaObject.metaType = info.aiActorMetaType;
						var subgoal = _GetSubTree(_tempMetaObject);
						if (subgoal != null)
						{
							SequenceNode seq = new SequenceNode();
							seq.Add(subgoal);
							seq.Add(goal);
							return seq;
						}
					}

					return goal;
				}
				return null;
			}
			else if (condition is GadgetStateDescriptor)
			{
				GadgetStateDescriptor desc = condition as GadgetStateDescriptor;
				ObjectMeta goalMeta = new ObjectMeta();
				goalMeta.id = desc.target.id;
				goalMeta.metaType = StageUnitMetadataType.Gadget;
				SpawnMonsterInfo spawnInfo = new SpawnMonsterInfo();
				if (_GetSpawnInfo(goalMeta, ref spawnInfo))
				{
					if (nodeFilter(spawnInfo, difficulty))
					{
						StageUnitGoal goal = new StageUnitGoal();
						goal.meta.id = goalMeta.id;
						goal.meta.metaType = goalMeta.metaType;
						goal.difficultyMask = spawnInfo.difficultyMask;
						goal.AITemplate = spawnInfo.aiTemplateID;
						goal.FSMIndex = spawnInfo.FSMIndex;
						goal.StateIndex = spawnInfo.StateIndex;
						goal.ActionIndex = spawnInfo.ActionIndex;
						goal.StartState = spawnInfo.StartState;
						goal.TargetGroup = spawnInfo.group;
						SpawnMonsterInfo info = new SpawnMonsterInfo();
						if (_GetVisibleToAIInfo(goalMeta, ref info))
						{
							_tempMetaObject.Clear();
							_tempMetaObject.id = info.aiActorUnitID;
							_tempMetaObject.metaType = info.aiActorMetaType;
							var subgoal = _GetSubTree(_tempMetaObject);
							if (subgoal != null)
							{
								SequenceNode seq = new SequenceNode();
								seq.Add(subgoal);
								seq.Add(goal);
								return seq;
							}
						}

						return goal;
					}
					return null;
				}
				return null;
			}

			// Fallback for condition types with no unit target: the goal is simply reaching the
			// source state of this transition.
			DummyGoal dummyGoal = new DummyGoal();
			dummyGoal.AITemplate = subGoal.AITemplate;
			dummyGoal.FSMIndex = subGoal.FSMIndex;
			dummyGoal.StateIndex = node.stateIndex;
			dummyGoal.ActionIndex = -1;
			dummyGoal.StartState = node.startState;
			dummyGoal.TargetGroup = -1;
			return dummyGoal;
		}

		/// <summary>
		/// Builds the goal for a transition driven by an action: same template and FSM, the source
		/// node's state and start flag, and -1 for both the action index and the target group.
		/// </summary>
		private NodeBase _HandleChangeAIStateActionDescriptor(ActionNode subGoal, FSMGraphNode node)
		{
			DummyGoal dummyGoal = new DummyGoal();
			dummyGoal.AITemplate = subGoal.AITemplate;
			dummyGoal.FSMIndex = subGoal.FSMIndex;
			dummyGoal.StateIndex = node.stateIndex;
			dummyGoal.ActionIndex = -1;
			dummyGoal.StartState = node.startState;
			dummyGoal.TargetGroup = -1;
			return dummyGoal;
		}

		/// <summary>
		/// Parses the expression text; if the parser reports an error, the whole transition yields
		/// null.
		/// </summary>
		private NodeBase _ConditonExpressionToBehaviourTree(ComplexConditionData data, 
			ActionNode subGoal, FSMGraph fsmGraph, AIStateDescriptor state, FSMGraphNode node,
			int difficulty, Func<SpawnMonsterInfo, int, bool> nodeFilter)
		{
			var expression = Parser.BuildExpression(data.expression) as VariableExpression;
			if (!expression.Error)
			{
				return _HandleExpression(expression, data, subGoal, fsmGraph, state, node, 
					difficulty, nodeFilter);
			}
			return null;
		}

		/// <summary>
		/// An empty condition list is treated like an action transition and becomes a single
		/// DummyGoal. Otherwise every condition must convert, and one null result discards the
		/// whole list.
		/// </summary>
		private NodeBase _ConditonListToBehaviourTree(ComplexConditionData data,
			ActionNode subGoal, FSMGraph fsmGraph, AIStateDescriptor state, FSMGraphNode node,
			int difficulty, Func<SpawnMonsterInfo, int, bool> nodeFilter)
		{
			SequenceNode sequence = new SequenceNode();
			List<ConditionDescriptor> conditions = data.conditions;
			if (conditions.Count == 0)
			{
				NodeBase gadgetNode = _HandleChangeAIStateActionDescriptor(subGoal, node);
				if (gadgetNode != null)
					sequence.Add(gadgetNode);
				else
					return null;
			}
			else
			{
				for (int i = 0; i < conditions.Count; i++)
				{
					ConditionDescriptor condition = conditions[i];
					NodeBase conditionNode = _HandleConditionDescriptor(
						condition, subGoal, fsmGraph, state, node, difficulty, nodeFilter);
					if (conditionNode != null)
						sequence.Add(conditionNode);
					else
						return null;
				}
			}

			return sequence;
		}

		/// <summary>
		/// A null or empty expression means the conditions are combined as a plain list in which
		/// all must hold; otherwise the expression decides how they combine.
		/// </summary>
		private NodeBase _ComplexConditionDataToBehaviourTree(
			ComplexConditionData data, ActionNode subGoal, FSMGraph fsmGraph, AIStateDescriptor state, 
			FSMGraphNode node, int difficulty, Func<SpawnMonsterInfo, int, bool> nodeFilter)
		{
			if (String.IsNullOrEmpty(data.expression))
			{
				return _ConditonListToBehaviourTree(
					data, subGoal, fsmGraph, state, node, difficulty, nodeFilter);
			}
			else
			{
				return _ConditonExpressionToBehaviourTree(
					data, subGoal, fsmGraph, state, node, difficulty, nodeFilter);
			}
		}

		/// <summary>
		/// Used as the nodeFilter: a spawn passes only if its group is not removed and its
		/// difficulty mask overlaps the stage difficulty.
		/// </summary>
		private static bool _CheckSpawnMonster(SpawnMonsterInfo info, int difficulty)
		{
			if (Simulator.IsRemovedGroup(info.group))
				return false;

			if ((info.difficultyMask & difficulty) == 0)
				return false;

			return true;
		}

		/// <summary>
		/// Climbs parent links to the nearest ActionNode ancestor; returns null if there is none.
		/// </summary>
		private ActionNode _GetParentActionNode(NodeBase goal)
		{
			if (goal == null)
				return null;

			if (goal.parent is ActionNode)
				return goal.parent as ActionNode;
			else if (goal != null)
			{
				goal = goal.parent;
				return _GetParentActionNode(goal);

			}
			return null;
		}

		/// <summary>
		/// Expands one goal. Each incoming condition transition into the goal's state becomes a
		/// subtree, and each incoming action transition becomes a DummyGoal. All of them are
		/// alternatives under one ParallelNode, which is attached only if it got at least one
		/// child.
		/// </summary>
		private void _HandleSubGoal(ActionNode subGoal)
		{
			// check index
			if ((subGoal.FSMIndex < 0) || (subGoal.FSMIndex >= _fsmGraph[subGoal.AITemplate].fsmGraph.Count))
			{
				Console.Error.WriteLine("invalid index of sub-AI(index {0}).", subGoal.AITemplate);
				return;
			}

			FSMGraph fsmGraph = _fsmGraph[subGoal.AITemplate].fsmGraph[subGoal.FSMIndex];
			AITemplate template = _fsmGraph[subGoal.AITemplate].template;
			AIStateDescriptor state = template.descriptor.GetState(subGoal.FSMIndex, subGoal.StateIndex);
			if (fsmGraph.GetNode(state.stateType) == null) // invalid state
				return;

			int stateType = state.stateType;

			FSMGraphNode node = fsmGraph.GetNode(stateType);

			ParallelNode parallel = new ParallelNode();

			// transationFrom and fromConditions are parallel lists: the i-th condition list
			// belongs to the i-th source node.
			for (int i = 0; i < node.transationFrom.Count; i++)
			{
				FSMGraphNode fromNode = node.transationFrom[i];
				if (node.fromConditions.Count > 0)
				{
					int index = i;
					List<TargetStateDescriptor> fromConditions = node.fromConditions[index];
					if (fromConditions.Count > 0)
					{
						for (int j = 0; j < fromConditions.Count; ++j)
						{
							ComplexConditionData data = fromConditions[j].complexConditionData;
							NodeBase node1 = _ComplexConditionDataToBehaviourTree(data, 
								subGoal, fsmGraph, state, fromNode,
								_clientStageTemplate.difficulty,
								new Func<SpawnMonsterInfo, int, bool>(_CheckSpawnMonster));
							// Only results that have children are kept, so an empty sequence or
							// parallel is not added as an alternative.
							if (node1 != null && node1.HasChildNode())
								parallel.Add(node1);
						}
					}
				}
			}

			for (int i = 0; i < node.actionFrom.Count; i++)
			{
				FSMGraphNode fromNode = node.actionFrom[i];
				NodeBase node1 = _HandleChangeAIStateActionDescriptor(subGoal, fromNode);
				if (node1 != null)
					parallel.Add(node1);
			}


			if (parallel.HasChildNode())
				subGoal.child = parallel;
		}

		/// <summary>
		/// Finds the first spawn info that uses the given AI template id.
		/// </summary>
		private bool _GetSpawnInfo(int aiTemplateID, ref SpawnMonsterInfo info)
		{
			for (int i = 0; i < _spawnInfos.Count; i++)
			{
				var currentInfo = _spawnInfos[i];
				if (currentInfo.aiTemplateID == aiTemplateID)
				{
					info = currentInfo;
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Like the meta lookup below, but also requires the spawn to be flagged VisibleToAI.
		/// </summary>
		private bool _GetVisibleToAIInfo(ObjectMeta meta, ref SpawnMonsterInfo info)
		{
			for (int i = 0; i < _spawnInfos.Count; i++)
			{
				SpawnMonsterInfo currentInfo = _spawnInfos[i];
				if (currentInfo.type == meta.metaType
					&& currentInfo.unitID == meta.id
					&& currentInfo.VisibleToAI)
				{
					info = currentInfo;
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Linear search over the current stage's spawn infos by meta type and unit id; the first
		/// match is copied into info.
		/// </summary>
		private bool _GetSpawnInfo(ObjectMeta meta, ref SpawnMonsterInfo info)
		{
			for (int i = 0; i < _spawnInfos.Count; i++)
			{
				SpawnMonsterInfo currentInfo = _spawnInfos[i];
				if (currentInfo.type == meta.metaType
					&& currentInfo.unitID == meta.id)
				{
					info = currentInfo;
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Builds a StageUnitGoal only for a NormalMonster and expands it right away. Birth points
		/// and unexpected types are logged and give null; Max gives null silently.
		/// </summary>
		private NodeBase _GetSubTree(ObjectMeta goalMeta)
		{
			ActionNode newSubgoal = null;
			SpawnMonsterInfo info = new SpawnMonsterInfo();
			if (_GetSpawnInfo(goalMeta, ref info))
			{
				if (goalMeta.metaType == StageUnitMetadataType.NormalMonster)
				{
					StageUnitGoal goal = new StageUnitGoal();
					newSubgoal = goal;
					goal.meta.id = goalMeta.id;
					goal.meta.metaType = goalMeta.metaType;
					goal.difficultyMask = info.difficultyMask;
				}
				else if (goalMeta.metaType == StageUnitMetadataType.MonsterBirthPoint)
				{
					Console.Error.WriteLine("meeting critical error: MonsterBirthPoitn.");
				}
				else if (goalMeta.metaType == StageUnitMetadataType.Max)
				{
					return null;
				}
				else
				{
					Console.Error.WriteLine("stage heap dirty happened. {0}", goalMeta.metaType);
				}

				if (newSubgoal != null)
				{
					newSubgoal.AITemplate = info.aiTemplateID;
					newSubgoal.FSMIndex = info.FSMIndex;
					newSubgoal.StateIndex = info.StateIndex;
					newSubgoal.ActionIndex = info.ActionIndex;
					newSubgoal.StartState = info.StartState;
					newSubgoal.TargetGroup = info.group;
					_AddSubGoal(newSubgoal);

					// Drains the whole shared stack, including entries the caller pushed before
					// this call, so they are expanded here as well.
					while (_subGoalStack.Count != 0)
					{
						NodeBase subGoal = _subGoalStack.Pop();
						_AddSubGoal(subGoal);
					}
				}
			}
			return newSubgoal;
		}

		/// <summary>
		/// Pairs an AI template with the graphs built from its special sub-FSMs.
		/// </summary>
		class FSMGraphList
		{
			public AITemplate template;
			public List<FSMGraph> fsmGraph;
			public FSMGraphList()
			{
				fsmGraph = new List<FSMGraph>();
			}
		}
	}
}
