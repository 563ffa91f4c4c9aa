/*
 * Static helpers for AI planning over stage data. They build a behaviour tree from a stage
 * template through one shared creator, list the monsters a stage's completion achievements require
 * killing, and collect spawn information. They also find every place in a stage's AI that refers
 * to a given object. That search walks the AI template's normal FSM and each special FSM state by
 * state, and records each matching condition or action as an AIItem in a set.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Metadata;
using Unique;
using Unique.Stages;
using UnityEngine;

namespace Unique.AIEngine.Planners
{
	public static class PlannerUtility
	{
		/// <summary>
		/// Created once in the static constructor and reused by every CreateBehaviourTree call.
		/// </summary>
		private static BehaviourTreeCreator _BTCreator;

		static PlannerUtility()
		{
			_BTCreator = new BehaviourTreeCreator();
		}

		public static BehaviourTree CreateBehaviourTree(ClientStageTemplate template)
		{
			return _BTCreator.CreateBehaviourTreeCreator(template);
		}

		/// <summary>
		/// For each completion achievement template found, every KillMonster_ID entry becomes a
		/// NormalMonster ObjectMeta whose id is that entry's param. Missing templates are skipped,
		/// and a monster named twice appears twice.
		/// </summary>
		public static List<ObjectMeta> GetVictoryTargets(ClientStageTemplate clientStageTemplate)
		{
			List<ObjectMeta> retArray = new List<ObjectMeta>();
			int[] ids = clientStageTemplate.completedConditionAchievements;

			for (int i = 0; i < ids.Length; i++)
			{
				StageAchievementTemplate 成就模板;
				成就模板 = MetadataManager.Instance.GetTemplate<StageAchievementTemplate>(ids[i]);
				if (成就模板 != null)
				{
					for (int j = 0; j < 成就模板.datas.Length; j++)
					{
						StageAchievementTemplate.AchievementData data = 成就模板.datas[j];
						if (data.type == (int)Client.Achievement.ClientSubAchievementType.KillMonster_ID)
						{
							ObjectMeta objMeta = new ObjectMeta();
							objMeta.metaType = StageUnitMetadataType.NormalMonster;
							objMeta.id = data.param;
							retArray.Add(objMeta);
						}
					}
				}
			}
			return retArray;
		}

		public static List<SpawnMonsterInfo> GetSpawnMonsterInfos(StageTemplate stageTemplate)
		{
			List<SpawnMonsterInfo> infos = new List<SpawnMonsterInfo>();
			// Passed by ref to GetMutexGroup; each SpawnMonsterInfo handed to the callback is
			// appended in the order it arrives.
			int iIndex = 0;
			MutexGroupTemplate.GetMutexGroup(stageTemplate.id, ref iIndex, (spawnMonsterInfo) =>
			{
				infos.Add(spawnMonsterInfo);
			});

			return infos;
		}

		/// <summary>
		/// Returns null when the stage's AI template is missing, otherwise a set that may be empty.
		/// The normal FSM is searched with index -1 and the special FSMs with their list positions,
		/// which AIItem.IsNormalFSM relies on.
		/// </summary>
		public static HashSet<AIItem> GetRefInAI(ObjectMeta target, StageTemplate stageTemplate)
		{
			AITemplate aiTemplate = MetadataManager.Instance.GetTemplate<AITemplate>(stageTemplate.AI);

			if (aiTemplate != null)
			{
				HashSet<AIItem> items = new HashSet<AIItem>();
				_GetRefInAI(target, stageTemplate, -1, aiTemplate.descriptor.normalAI, items);

				for (int i = 0; i < aiTemplate.descriptor.specialAI.Count; i++)
				{
					_GetRefInAI(target, stageTemplate, i, aiTemplate.descriptor.specialAI[i], items);
				}

				return items;
			}

			return null;
		}

		private static void _GetRefInAI(ObjectMeta target, StageTemplate stageTemplate, int iFSMIndex, AISubFSMDescriptor fsm, HashSet<AIItem> items)
		{
			for (int i = 0; i < fsm.states.Count; i++)
			{
				_GetRefInAI(target, stageTemplate, iFSMIndex, fsm.text, i, fsm.states[i], items);
			}
		}

		//检查是否有externRef引用了目标ObjectMeta
		private static void _GetRefInAI(ObjectMeta target, StageTemplate stageTemplate, int iFSMIndex, string fsmName, int iStateIndex, AIStateDescriptor state, HashSet<AIItem> items)
		{
			for (int i = 0; i < state.targetStates.Count; i++)
			{
				TargetStateDescriptor targetStateDesc = state.targetStates[i];
				for (int j = 0; j < targetStateDesc.complexConditionData.conditions.Count; j++)
				{
					ConditionDescriptor conditionDesc = targetStateDesc.complexConditionData.conditions[j];

					// The item stores j, the condition's index inside its target state; the target
					// state's own index i is not kept.
					if (conditionDesc.HasRef(target, stageTemplate))
					{
						items.Add(new AIItem(
							iFSMIndex,
							iStateIndex,
							j, 
							fsmName,
							state.text,
							conditionDesc.GetType().Name));

					}
				}
			}

			for (int i = 0; i < state.actorData.Count; i++)
			{
				ActorData actorData = state.actorData[i];

				for (int j = 0; j < actorData.actions.Count; j++)
				{
					ActionDescriptor actionDesc = actorData.actions[j];

					// An action matches if it refers to the target itself or if its actor is the
					// target, so a matching actor lists every one of its actions.
					if (actionDesc.HasRef(target, stageTemplate) || _HasRef(target, stageTemplate, actorData.actor))
					{
						items.Add(new AIItem(
							iFSMIndex,
							iStateIndex,
							i,
							j,
							fsmName,
							state.text,
							actorData.actor.GetDebugString(),
							actionDesc.GetType().Name));
					}
				}
			}
		}

		//检查表里的目标是否有ObjectMeta的引用
		private static bool _HasRef(ObjectMeta meta, StageTemplate stageTemplate, ObjectData target)
		{
			// Resolves the target to this stage's metadata and compares that, as ObjectData, with
			// the actor's data; a target unknown to the stage never matches.
			StageUnitMetadata stageUnitMetadata = stageTemplate.GetStageUnitMetadata(meta);
			if (stageUnitMetadata != null)
			{
				if (stageUnitMetadata.ToObjectData().Equals(target))
				{
					return true;
				}
			}
			return false;
		}

        /// <summary>
        /// One located reference. Condition items set ActorIndex and ActionIndex to -1, action
        /// items set ConditionIndex to -1, and unused names become empty strings. As a HashSet
        /// element it is compared by default struct field equality together with the hash below.
        /// </summary>
        public struct AIItem
	    {
		    public int FSMIndex;
		    public int StateIndex;

		    public string FSMName;

		    public string StateName;

		    public int ConditionIndex;
		    public string ConditionName;

		    public int ActorIndex;
		    public int ActionIndex;
		    public string ActorName;
		    public string ActionName;

		    public AIItem(int fsm, int state, int condition, string fsmName, string stateName, string conditionName)
		    {
			    FSMIndex = fsm;
			    StateIndex = state;
			    ConditionIndex = condition;
			    ActorIndex = -1;
			    ActionIndex = -1;
			    FSMName = fsmName;
			    StateName = stateName;
			    ConditionName = conditionName;
			    ActorName = string.Empty;
			    ActionName = string.Empty;
		    }

		    public AIItem(int fsm, int state, int actor, int action, string fsmName, string stateName, string actorName, string actionName)
		    {
			    FSMIndex = fsm;
			    StateIndex = state;
			    ConditionIndex = -1;
			    ActorIndex = actor;
			    ActionIndex = action;
			    FSMName = fsmName;
			    StateName = stateName;
			    ConditionName = string.Empty;
			    ActorName = actorName;
			    ActionName = actionName;
		    }

		    public bool IsNormalFSM
		    {
			    get { return FSMIndex == -1; }
		    }

		    public bool IsCondition
		    {
			    get { return ConditionIndex != -1; }
		    }

		    /// <summary>
		    /// Joins the ten fields with '#': a condition item with FSM -1, state 2 and condition 0
		    /// gives -1#2#0#-1#-1#, then the FSM, state and condition names, then two empty fields,
		    /// as in -1#2#0#-1#-1#Main#Idle#Cond##.
		    /// </summary>
		    public override string ToString()
		    {
			    StringBuilder builder = new StringBuilder();
			    builder.Append(FSMIndex);
			    builder.Append("#");

			    builder.Append(StateIndex);
			    builder.Append("#");

			    builder.Append(ConditionIndex);
			    builder.Append("#");

			    builder.Append(ActorIndex);
			    builder.Append("#");

			    builder.Append(ActionIndex);
			    builder.Append("#");

			    builder.Append(FSMName);
			    builder.Append("#");

			    builder.Append(StateName);
			    builder.Append("#");

			    builder.Append(ConditionName);
			    builder.Append("#");

			    builder.Append(ActorName);
			    builder.Append("#");

			    builder.Append(ActionName);

			    return builder.ToString();
		    }

		    /// <summary>
		    /// Each field is offset by 1 and folded in with multiplier 31. ActionIndex is not
		    /// included, so items that differ only there hash alike and are separated by equality.
		    /// Every name string must be non-null, because its GetHashCode is called.
		    /// </summary>
		    public override int GetHashCode()
		    {
				int hash = -566981033;
				hash = hash * 0x1F + (1 + FSMIndex);
				hash = hash * 0x1F + (1 + StateIndex);
				hash = hash * 0x1F + (1 + ConditionIndex);
				hash = hash * 0x1F + (1 + ActorIndex);
				hash = hash * 0x1F + (1 + FSMName.GetHashCode());
				hash = hash * 0x1F + (1 + StateName.GetHashCode());
				hash = hash * 0x1F + (1 + ConditionName.GetHashCode());
				hash = hash * 0x1F + (1 + ActorName.GetHashCode());
				hash = hash * 0x1F + (1 + ActionName.GetHashCode());
				return hash;
		    }
	    }
    }
}
