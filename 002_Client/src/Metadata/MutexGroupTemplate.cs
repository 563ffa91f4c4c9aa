/*
 * Collects the mutually exclusive spawn groups a stage can choose between, and can also report
 * every spawn or visibility action it passes. GetMutexGroup starts from the stage's own AI and
 * then the AIs of its normal monsters, birth-point monsters and pallets. _GetMutexGroup walks each
 * AI's actions and recurses into the AIs named by strategy-change actions. For each group-spawn
 * action with more than one config, _GetMutexGroupByDifficulty builds one MutexGroupTemplate per
 * difficulty bit set in the action's mask. The static _s_handledAI and _s_groups are shared by the
 * whole walk and cleared at the start of GetMutexGroup. When a statistics callback is given, each
 * spawn or make-visible action also yields SpawnMonsterInfo records.
 */
using System;
using System.Collections.Generic;
using Unique;
using Unique.Collections;
using Unique.IO;

namespace Metadata
{
	/// <summary>
	/// One mutex set for a stage at one difficulty bit: group[i] is a group ID and weight[i] is the
	/// summed weight of that group in the spawn action's configs.
	/// </summary>
	public sealed class MutexGroupTemplate : DisplayInfoTemplate, ILoadable
	{
		/// <summary>
		/// Starts with empty lists so _GetMutexGroupByDifficulty can append to group and weight
		/// without a null check.
		/// </summary>
		public MutexGroupTemplate()
		{
			this.group = new List<int>();
			this.weight = new List<int>();
		}

		/// <summary>
		/// Reads, in order: stageID, levelDifficulty, a group count and that many Int32s, a weight
		/// count and that many Int32s, then the inherited text and id. Existing lists are cleared
		/// and reused. The two counts are read separately, so loaded group and weight lists can
		/// differ in length.
		/// </summary>
		public override void Load(IOctetsReader reader)
		{
			this.stageID = reader.ReadInt32();
			this.levelDifficulty = reader.ReadInt32();
			int groupCount = reader.ReadInt32();
			if (this.group == null)
			{
				this.group = new List<int>(groupCount);
			}
			else
			{
				this.group.Clear();
			}
			for (int i = 0; i < groupCount; i++)
			{
				this.group.Add(0);
				this.group[i] = reader.ReadInt32();
			}
			int weightCount = reader.ReadInt32();
			if (this.weight == null)
			{
				this.weight = new List<int>(weightCount);
			}
			else
			{
				this.weight.Clear();
			}
			for (int j = 0; j < weightCount; j++)
			{
				this.weight.Add(0);
				this.weight[j] = reader.ReadInt32();
			}
			this.text = reader.ReadString();
			this.id = reader.ReadInt32();
		}

		public override ushort GetMetadataType()
		{
			return 10419;
		}

		/// <summary>
		/// Returns the distinct mutex sets of the stage in the order of MutexGroupTemplateComparer.
		/// An unknown stage ID gives an empty list. error is only ever set to 1, on a group that
		/// sits in two sets at the same difficulty, and is never reset, so the caller's starting
		/// value survives a clean run.
		/// </summary>
		public static List<MutexGroupTemplate> GetMutexGroup(int stageTemplateID, ref int error, Action<SpawnMonsterInfo> statistics = null)
		{
			// Both static sets must be emptied here: otherwise AIs seen in an earlier call would
			// be skipped, and groups from an earlier stage would be reported as duplicates.
			MutexGroupTemplate._s_groups.Clear();
			MutexGroupTemplate._s_handledAI.Clear();
			// Used as an ordered set; the int value is always 0, and ContainsKey decides whether
			// two templates count as the same set.
			SortedTable<MutexGroupTemplate, int> sortedTable = new SortedTable<MutexGroupTemplate, int>(new MutexGroupTemplateComparer());
			List<MutexGroupTemplate> result = new List<MutexGroupTemplate>();
			StageTemplate stageTemplate = MetadataManager.Instance.GetTemplate<StageTemplate>(stageTemplateID);
			if (stageTemplate != null)
			{
				// The stage's own AI has no owning unit, so it is passed unit ID 0 and type Max.
				MutexGroupTemplate._GetMutexGroup(stageTemplate, stageTemplate.AI, 0, StageUnitMetadataType.Max, ref sortedTable, ref error, statistics);
				List<StageUnitMetadata> normalMonsters = stageTemplate.GetList(StageUnitMetadataType.NormalMonster);
				for (int i = 0; i < normalMonsters.Count; i++)
				{
					NPCTemplate npcTemplate = normalMonsters[i].GetTemplate<NPCTemplate>();
					if (npcTemplate != null)
					{
						MutexGroupTemplate._GetMutexGroup(stageTemplate, npcTemplate.attribute.AI, normalMonsters[i].id, normalMonsters[i].type, ref sortedTable, ref error, statistics);
					}
				}
				List<StageUnitMetadata> birthPoints = stageTemplate.GetList(StageUnitMetadataType.MonsterBirthPoint);
				for (int j = 0; j < birthPoints.Count; j++)
				{
					MonsterBirthPointTemplate birthPointTemplate = birthPoints[j].GetTemplate<MonsterBirthPointTemplate>();
					if (birthPointTemplate != null)
					{
						// Every monster in a birth point's list is visited. Because _GetMutexGroup
						// skips an AI ID it has already seen, an AI shared by several units is
						// attributed only to the first unit that reaches it.
						for (int k = 0; k < birthPointTemplate.monsterList.Count; k++)
						{
							int npcTemplateID = birthPointTemplate.monsterList[k].npcTemplateID;
							NPCTemplate monsterTemplate = MetadataManager.Instance.GetTemplate<NPCTemplate>(npcTemplateID);
							if (monsterTemplate != null)
							{
								MutexGroupTemplate._GetMutexGroup(stageTemplate, monsterTemplate.attribute.AI, birthPoints[j].id, birthPoints[j].type, ref sortedTable, ref error, statistics);
							}
						}
					}
				}
				List<StageUnitMetadata> pallets = stageTemplate.GetList(StageUnitMetadataType.PalletUnit);
				for (int l = 0; l < pallets.Count; l++)
				{
					PalletTemplate palletTemplate = pallets[l].GetTemplate<PalletTemplate>();
					if (palletTemplate != null)
					{
						MutexGroupTemplate._GetMutexGroup(stageTemplate, palletTemplate.attribute.AI, pallets[l].id, pallets[l].type, ref sortedTable, ref error, statistics);
					}
				}
			}
			// Only the keys are kept; their order comes from the comparer.
			SortedTable<MutexGroupTemplate, int>.Enumerator enumerator = sortedTable.GetEnumerator();
			while (enumerator.MoveNext())
			{
				result.Add(enumerator.Current.Key);
			}
			return result;
		}

		/// <summary>
		/// Recursive step for one AI template. Strategy changes are followed depth first, and mutex
		/// sets are added to ret.
		/// </summary>
		protected static void _GetMutexGroup(StageTemplate stageTemplate, int AITemplateID, int AIActorUnitID, StageUnitMetadataType AIActorMetaType, ref SortedTable<MutexGroupTemplate, int> ret, ref int error, Action<SpawnMonsterInfo> statistics = null)
		{
			// HashSet.Add returns false for an AI already visited. This ends cycles: if AI 5
			// switches to AI 7 and AI 7 switches back to 5, the second visit to 5 returns at once.
			if (!MutexGroupTemplate._s_handledAI.Add(AITemplateID))
			{
				return;
			}
			IEnumerator<AIActionDescriptorTraversalAid.AIActionInfo> enumerator = AIActionDescriptorTraversalAid.ForeachAIAction(AITemplateID);
			while (enumerator.MoveNext())
			{
				AIActionDescriptorTraversalAid.AIActionInfo current = enumerator.Current;
				int stateIndex = current.stateIndex;
				int fsmIndex = current.fsmIndex;
				int actionIndex = current.actionIndex;
				AISubFSMDescriptor fsm = current.fsm;
				AIStateDescriptor state = current.state;
				ActionDescriptor action = current.action;
				ChangeAIStrategyDescriptor changeAIStrategyDescriptor = action as ChangeAIStrategyDescriptor;
				if (changeAIStrategyDescriptor != null)
				{
					for (int i = 0; i < changeAIStrategyDescriptor.targetIDs.Length; i++)
					{
						int newValue = changeAIStrategyDescriptor.targetIDs[i].newValue;
						int actorUnitID = current.actor.id;
						int objectType = current.actor.objectType;
						StageUnitMetadataType actorMetaType = StageUnitMetadataType.Max;
						// The new AI keeps the current owner's unit ID and type when the actor's
						// objectType is 2, or when the stage has no monster metadata for the
						// actor. Otherwise it takes the actor's own id with the type from the
						// stage metadata.
						if (objectType == 2)
						{
							actorUnitID = AIActorUnitID;
							actorMetaType = AIActorMetaType;
						}
						else
						{
							StageUnitMetadata monsterMetadata = stageTemplate.GetMonsterMetadata(current.actor);
							if (monsterMetadata != null)
							{
								actorMetaType = monsterMetadata.type;
							}
							else
							{
								actorUnitID = AIActorUnitID;
								actorMetaType = AIActorMetaType;
							}
						}
						MutexGroupTemplate._GetMutexGroup(stageTemplate, newValue, actorUnitID, actorMetaType, ref ret, ref error, statistics);
					}
				}
				else
				{
					// One slot per difficulty bit 1, 2, 4, 8, 16 and 32. A slot stays null unless
					// the action is a group spawn with more than one config and its mask contains
					// that bit.
					MutexGroupTemplate mutexGroupTemplate = null;
					MutexGroupTemplate mutexGroupTemplate2 = null;
					MutexGroupTemplate mutexGroupTemplate3 = null;
					MutexGroupTemplate mutexGroupTemplate4 = null;
					MutexGroupTemplate mutexGroupTemplate5 = null;
					MutexGroupTemplate mutexGroupTemplate6 = null;
					SpawnStageUnitByGroupDescriptor spawnStageUnitByGroupDescriptor = action as SpawnStageUnitByGroupDescriptor;
					// A single config offers no choice between groups, so only actions with two or
					// more configs form mutex sets.
					if (spawnStageUnitByGroupDescriptor != null && spawnStageUnitByGroupDescriptor.configs.Length > 1)
					{
						mutexGroupTemplate = MutexGroupTemplate._GetMutexGroupByDifficulty(stageTemplate.id, ret, spawnStageUnitByGroupDescriptor, 1, ref error);
						mutexGroupTemplate2 = MutexGroupTemplate._GetMutexGroupByDifficulty(stageTemplate.id, ret, spawnStageUnitByGroupDescriptor, 2, ref error);
						mutexGroupTemplate3 = MutexGroupTemplate._GetMutexGroupByDifficulty(stageTemplate.id, ret, spawnStageUnitByGroupDescriptor, 4, ref error);
						mutexGroupTemplate4 = MutexGroupTemplate._GetMutexGroupByDifficulty(stageTemplate.id, ret, spawnStageUnitByGroupDescriptor, 8, ref error);
						mutexGroupTemplate5 = MutexGroupTemplate._GetMutexGroupByDifficulty(stageTemplate.id, ret, spawnStageUnitByGroupDescriptor, 16, ref error);
						mutexGroupTemplate6 = MutexGroupTemplate._GetMutexGroupByDifficulty(stageTemplate.id, ret, spawnStageUnitByGroupDescriptor, 32, ref error);
					}
					if (statistics != null)
					{
						SpawnStageUnitByGroupDescriptor spawnStageUnitByGroupDescriptor2 = action as SpawnStageUnitByGroupDescriptor;
						if (spawnStageUnitByGroupDescriptor2 != null && spawnStageUnitByGroupDescriptor2.configs.Length > 0)
						{
							float totalWeight = 0f;
							for (int j = 0; j < spawnStageUnitByGroupDescriptor2.configs.Length; j++)
							{
								totalWeight += spawnStageUnitByGroupDescriptor2.configs[j].weight;
							}
							for (int k = 0; k < spawnStageUnitByGroupDescriptor2.configs.Length; k++)
							{
								SpawnStageUnitByGroupDescriptor.GroupConfig groupConfig = spawnStageUnitByGroupDescriptor2.configs[k];
								List<StageUnitMetadata> stageUnitMetadataList = stageTemplate.GetStageUnitMetadataList(groupConfig.group);
								for (int l = 0; l < stageUnitMetadataList.Count; l++)
								{
									SpawnMonsterInfo spawnMonsterInfo = default(SpawnMonsterInfo);
									StageUnitMetadata stageUnitMetadata = stageUnitMetadataList[l];
									spawnMonsterInfo.name = ((stageUnitMetadata.GetTemplate() != null) ? stageUnitMetadata.GetTemplate().GetDisplayInfo() : stageUnitMetadata.type.ToString());
									spawnMonsterInfo.stageID = stageTemplate.id;
									spawnMonsterInfo.difficultyMask = spawnStageUnitByGroupDescriptor2.levelDifficultyMask;
									spawnMonsterInfo.unitID = stageUnitMetadata.id;
									spawnMonsterInfo.type = stageUnitMetadata.type;
									spawnMonsterInfo.templateID = ((stageUnitMetadata.GetTemplate() is Template) ? (stageUnitMetadata.GetTemplate() as Template).id : 0);
									spawnMonsterInfo.group = stageUnitMetadata.group;
									// Chance is the config's share of the total weight: weights 3
									// and 1 give 0.75 and 0.25. If the total is 0, a lone config
									// with weight 0 gets 1 and every other config gets 0.
									spawnMonsterInfo.chance = ((totalWeight == 0f) ? ((spawnStageUnitByGroupDescriptor2.configs.Length == 1 && groupConfig.weight == 0) ? 1 : 0) : (groupConfig.weight / totalWeight));
									spawnMonsterInfo.mutexGroup1 = string.Empty;
									spawnMonsterInfo.mutexGroup2 = string.Empty;
									spawnMonsterInfo.mutexGroup3 = string.Empty;
									spawnMonsterInfo.mutexGroup4 = string.Empty;
									spawnMonsterInfo.mutexGroup5 = string.Empty;
									spawnMonsterInfo.mutexGroup6 = string.Empty;
									// The flags are filled only for actions that formed mutex
									// sets. Each flag is the pipe-joined group IDs of that
									// difficulty's set, or empty when the bit is not in the mask.
									if (spawnStageUnitByGroupDescriptor2.configs.Length > 1)
									{
										spawnMonsterInfo.mutexGroup1 = MutexGroupTemplate._GetMutexGroupFlag(mutexGroupTemplate);
										spawnMonsterInfo.mutexGroup2 = MutexGroupTemplate._GetMutexGroupFlag(mutexGroupTemplate2);
										spawnMonsterInfo.mutexGroup3 = MutexGroupTemplate._GetMutexGroupFlag(mutexGroupTemplate3);
										spawnMonsterInfo.mutexGroup4 = MutexGroupTemplate._GetMutexGroupFlag(mutexGroupTemplate4);
										spawnMonsterInfo.mutexGroup5 = MutexGroupTemplate._GetMutexGroupFlag(mutexGroupTemplate5);
										spawnMonsterInfo.mutexGroup6 = MutexGroupTemplate._GetMutexGroupFlag(mutexGroupTemplate6);
									}
									spawnMonsterInfo.aiTemplateID = AITemplateID;
									spawnMonsterInfo.aiActorUnitID = AIActorUnitID;
									spawnMonsterInfo.aiActorMetaType = AIActorMetaType;
									spawnMonsterInfo.FSMName = fsm.text;
									spawnMonsterInfo.StateName = state.text;
									spawnMonsterInfo.MonsterType = ((stageUnitMetadata.GetTemplate() is NPCTemplate) ? (stageUnitMetadata.GetTemplate() as NPCTemplate).attribute.MonsterType : MonsterType.None);
									spawnMonsterInfo.SpawnByGroup = true;
									spawnMonsterInfo.StartState = (fsm.startStateIndex == stateIndex);
									spawnMonsterInfo.VisibleToAI = false;
									// All four record kinds report the FSM index as one less than
									// the traversal's fsmIndex.
									spawnMonsterInfo.FSMIndex = fsmIndex - 1;
									spawnMonsterInfo.StateIndex = stateIndex;
									spawnMonsterInfo.ActionIndex = actionIndex;
									statistics(spawnMonsterInfo);
								}
							}
						}
					}
					if (statistics != null)
					{
						// A direct spawn has chance 1. If the stage has no metadata for the
						// ObjectMeta, name, templateID, group and designParam keep the N/A and -1
						// markers. MonsterType, SpawnByGroup, StartState and the index fields then
						// keep their default values. aiActorUnitID and aiActorMetaType are not set
						// for this kind of record.
						SpawnStageUnitDescriptor spawnStageUnitDescriptor = action as SpawnStageUnitDescriptor;
						if (spawnStageUnitDescriptor != null)
						{
							List<ObjectMeta> metaList = spawnStageUnitDescriptor.metaList;
							for (int m = 0; m < metaList.Count; m++)
							{
								ObjectMeta objectMeta = metaList[m];
								SpawnMonsterInfo spawnMonsterInfo = default(SpawnMonsterInfo);
								spawnMonsterInfo.stageID = stageTemplate.id;
								spawnMonsterInfo.difficultyMask = spawnStageUnitDescriptor.levelDifficultyMask;
								spawnMonsterInfo.unitID = objectMeta.id;
								spawnMonsterInfo.type = objectMeta.metaType;
								spawnMonsterInfo.chance = 1f;
								spawnMonsterInfo.mutexGroup1 = string.Empty;
								spawnMonsterInfo.mutexGroup2 = string.Empty;
								spawnMonsterInfo.mutexGroup3 = string.Empty;
								spawnMonsterInfo.mutexGroup4 = string.Empty;
								spawnMonsterInfo.mutexGroup5 = string.Empty;
								spawnMonsterInfo.mutexGroup6 = string.Empty;
								spawnMonsterInfo.aiTemplateID = AITemplateID;
								spawnMonsterInfo.FSMName = fsm.text;
								spawnMonsterInfo.StateName = state.text;
								spawnMonsterInfo.name = "N/A";
								spawnMonsterInfo.templateID = -1;
								spawnMonsterInfo.group = -1;
								spawnMonsterInfo.designParam = "N/A";
								StageUnitMetadata stageUnitMetadata = stageTemplate.GetStageUnitMetadata(objectMeta);
								if (stageUnitMetadata != null)
								{
									spawnMonsterInfo.name = ((stageUnitMetadata.GetTemplate() != null) ? stageUnitMetadata.GetTemplate().GetDisplayInfo() : stageUnitMetadata.type.ToString());
									spawnMonsterInfo.templateID = ((stageUnitMetadata.GetTemplate() is Template) ? (stageUnitMetadata.GetTemplate() as Template).id : 0);
									spawnMonsterInfo.group = stageUnitMetadata.group;
									spawnMonsterInfo.designParam = ((stageUnitMetadata.GetTemplate() == null) ? "N/A" : MutexGroupTemplate._GetDesignParam(stageUnitMetadata));
									spawnMonsterInfo.MonsterType = ((stageUnitMetadata.GetTemplate() is NPCTemplate) ? (stageUnitMetadata.GetTemplate() as NPCTemplate).attribute.MonsterType : MonsterType.None);
									spawnMonsterInfo.SpawnByGroup = false;
									spawnMonsterInfo.StartState = (fsm.startStateIndex == stateIndex);
									spawnMonsterInfo.VisibleToAI = false;
									spawnMonsterInfo.FSMIndex = fsmIndex - 1;
									spawnMonsterInfo.StateIndex = stateIndex;
									spawnMonsterInfo.ActionIndex = actionIndex;
								}
								statistics(spawnMonsterInfo);
							}
						}
					}
					if (statistics != null)
					{
						InvisibleFromAIByGroupDescriptor invisibleFromAIByGroupDescriptor = action as InvisibleFromAIByGroupDescriptor;
						// Only actions that make groups visible (invisible false) are reported.
						// Units that become visible by group get chance 0 and VisibleToAI true.
						if (invisibleFromAIByGroupDescriptor != null && invisibleFromAIByGroupDescriptor.groups.Length > 0 && !invisibleFromAIByGroupDescriptor.invisible)
						{
							for (int n = 0; n < invisibleFromAIByGroupDescriptor.groups.Length; n++)
							{
								int groupID = invisibleFromAIByGroupDescriptor.groups[n];
								List<StageUnitMetadata> stageUnitMetadataList = stageTemplate.GetStageUnitMetadataList(groupID);
								for (int p = 0; p < stageUnitMetadataList.Count; p++)
								{
									SpawnMonsterInfo spawnMonsterInfo = default(SpawnMonsterInfo);
									StageUnitMetadata stageUnitMetadata = stageUnitMetadataList[p];
									spawnMonsterInfo.name = ((stageUnitMetadata.GetTemplate() != null) ? stageUnitMetadata.GetTemplate().GetDisplayInfo() : stageUnitMetadata.type.ToString());
									spawnMonsterInfo.stageID = stageTemplate.id;
									spawnMonsterInfo.difficultyMask = invisibleFromAIByGroupDescriptor.levelDifficultyMask;
									spawnMonsterInfo.unitID = stageUnitMetadata.id;
									spawnMonsterInfo.type = stageUnitMetadata.type;
									spawnMonsterInfo.templateID = ((stageUnitMetadata.GetTemplate() is Template) ? (stageUnitMetadata.GetTemplate() as Template).id : 0);
									spawnMonsterInfo.group = stageUnitMetadata.group;
									spawnMonsterInfo.chance = 0f;
									spawnMonsterInfo.mutexGroup1 = string.Empty;
									spawnMonsterInfo.mutexGroup2 = string.Empty;
									spawnMonsterInfo.mutexGroup3 = string.Empty;
									spawnMonsterInfo.mutexGroup4 = string.Empty;
									spawnMonsterInfo.mutexGroup5 = string.Empty;
									spawnMonsterInfo.mutexGroup6 = string.Empty;
									spawnMonsterInfo.aiTemplateID = AITemplateID;
									spawnMonsterInfo.FSMName = fsm.text;
									spawnMonsterInfo.StateName = state.text;
									spawnMonsterInfo.MonsterType = ((stageUnitMetadata.GetTemplate() is NPCTemplate) ? (stageUnitMetadata.GetTemplate() as NPCTemplate).attribute.MonsterType : MonsterType.None);
									spawnMonsterInfo.SpawnByGroup = true;
									spawnMonsterInfo.StartState = (fsm.startStateIndex == stateIndex);
									spawnMonsterInfo.VisibleToAI = true;
									spawnMonsterInfo.FSMIndex = fsmIndex - 1;
									spawnMonsterInfo.StateIndex = stateIndex;
									spawnMonsterInfo.ActionIndex = actionIndex;
									statistics(spawnMonsterInfo);
								}
							}
						}
					}
					if (statistics != null)
					{
						InvisibleFromAIDescriptor invisibleFromAIDescriptor = action as InvisibleFromAIDescriptor;
						// The per-unit form of the make-visible report: each listed unit gets
						// chance 1 and the same N/A fallbacks as a direct spawn.
						if (invisibleFromAIDescriptor != null && !invisibleFromAIDescriptor.invisible)
						{
							List<ObjectMeta> invisibleMetaList = invisibleFromAIDescriptor.metaList;
							for (int q = 0; q < invisibleMetaList.Count; q++)
							{
								ObjectMeta objectMeta = invisibleMetaList[q];
								SpawnMonsterInfo spawnMonsterInfo = default(SpawnMonsterInfo);
								spawnMonsterInfo.stageID = stageTemplate.id;
								spawnMonsterInfo.difficultyMask = invisibleFromAIDescriptor.levelDifficultyMask;
								spawnMonsterInfo.unitID = objectMeta.id;
								spawnMonsterInfo.type = objectMeta.metaType;
								spawnMonsterInfo.chance = 1f;
								spawnMonsterInfo.mutexGroup1 = string.Empty;
								spawnMonsterInfo.mutexGroup2 = string.Empty;
								spawnMonsterInfo.mutexGroup3 = string.Empty;
								spawnMonsterInfo.mutexGroup4 = string.Empty;
								spawnMonsterInfo.mutexGroup5 = string.Empty;
								spawnMonsterInfo.mutexGroup6 = string.Empty;
								spawnMonsterInfo.aiTemplateID = AITemplateID;
								spawnMonsterInfo.FSMName = fsm.text;
								spawnMonsterInfo.StateName = state.text;
								spawnMonsterInfo.name = "N/A";
								spawnMonsterInfo.templateID = -1;
								spawnMonsterInfo.group = -1;
								spawnMonsterInfo.designParam = "N/A";
								StageUnitMetadata stageUnitMetadata = stageTemplate.GetStageUnitMetadata(objectMeta);
								if (stageUnitMetadata != null)
								{
									spawnMonsterInfo.name = ((stageUnitMetadata.GetTemplate() != null) ? stageUnitMetadata.GetTemplate().GetDisplayInfo() : stageUnitMetadata.type.ToString());
									spawnMonsterInfo.templateID = ((stageUnitMetadata.GetTemplate() is Template) ? (stageUnitMetadata.GetTemplate() as Template).id : 0);
									spawnMonsterInfo.group = stageUnitMetadata.group;
									spawnMonsterInfo.designParam = ((stageUnitMetadata.GetTemplate() == null) ? "N/A" : MutexGroupTemplate._GetDesignParam(stageUnitMetadata));
									spawnMonsterInfo.MonsterType = ((stageUnitMetadata.GetTemplate() is NPCTemplate) ? (stageUnitMetadata.GetTemplate() as NPCTemplate).attribute.MonsterType : MonsterType.None);
									spawnMonsterInfo.SpawnByGroup = false;
									spawnMonsterInfo.StartState = (fsm.startStateIndex == stateIndex);
									spawnMonsterInfo.VisibleToAI = true;
									spawnMonsterInfo.FSMIndex = fsmIndex - 1;
									spawnMonsterInfo.StateIndex = stateIndex;
									spawnMonsterInfo.ActionIndex = actionIndex;
								}
								statistics(spawnMonsterInfo);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Joins a set's group IDs with "|", so [3, 7, 9] gives "3|7|9". A null set or an empty
		/// list gives an empty string.
		/// </summary>
		private static string _GetMutexGroupFlag(MutexGroupTemplate level)
		{
			if (level != null && level.group.Count > 0)
			{
				string groupIds = level.group[0].ToString();
				for (int i = 1; i < level.group.Count; i++)
				{
					groupIds = groupIds + "|" + level.group[i].ToString();
				}
				return groupIds;
			}
			return string.Empty;
		}

		/// <summary>
		/// For a normal monster, returns its NPC param1. For a birth point, returns the param1 of
		/// each resolvable listed monster joined by "|". If the first monster's template is
		/// missing, the result starts with "|" (for example "|5"). Any other unit type gives an
		/// empty string.
		/// </summary>
		private static string _GetDesignParam(StageUnitMetadata sut)
		{
			string designParam = string.Empty;
			if (sut != null)
			{
				if (sut.type == StageUnitMetadataType.NormalMonster)
				{
					designParam = sut.GetTemplate<NPCTemplate>().designerCustomParam.param1.ToString();
				}
				else if (sut.type == StageUnitMetadataType.MonsterBirthPoint)
				{
					MonsterBirthPointTemplate birthPointTemplate = sut.GetTemplate<MonsterBirthPointTemplate>();
					if (birthPointTemplate.monsterList.Count > 0)
					{
						NPCTemplate firstTemplate = MetadataManager.Instance.GetTemplate<NPCTemplate>(birthPointTemplate.monsterList[0].npcTemplateID);
						if (firstTemplate != null)
						{
							designParam = firstTemplate.designerCustomParam.param1.ToString();
						}
						for (int i = 1; i < birthPointTemplate.monsterList.Count; i++)
						{
							NPCTemplate npcTemplate = MetadataManager.Instance.GetTemplate<NPCTemplate>(birthPointTemplate.monsterList[i].npcTemplateID);
							if (npcTemplate != null)
							{
								designParam = designParam + "|" + npcTemplate.designerCustomParam.param1;
							}
						}
					}
				}
			}
			return designParam;
		}

		/// <summary>
		/// Returns null when the difficulty bit is not in the mask. Otherwise it merges configs
		/// that share a group by summing their weights: (4,w2), (6,w1), (4,w3) become groups [4,6]
		/// with weights [5,1]. The new template is returned even when an equal one is already in
		/// ret.
		/// </summary>
		private static MutexGroupTemplate _GetMutexGroupByDifficulty(int stageID, SortedTable<MutexGroupTemplate, int> ret, SpawnStageUnitByGroupDescriptor desc, int difficulty, ref int error)
		{
			if ((desc.levelDifficultyMask & difficulty) != 0)
			{
				MutexGroupTemplate mutexGroupTemplate = new MutexGroupTemplate();
				for (int i = 0; i < desc.configs.Length; i++)
				{
					if (mutexGroupTemplate.group.Contains(desc.configs[i].group))
					{
						int index = mutexGroupTemplate.group.IndexOf(desc.configs[i].group);
						mutexGroupTemplate.weight[index] = mutexGroupTemplate.weight[index] + desc.configs[i].weight;
					}
					else
					{
						mutexGroupTemplate.group.Add(desc.configs[i].group);
						mutexGroupTemplate.weight.Add(desc.configs[i].weight);
					}
				}
				mutexGroupTemplate.stageID = stageID;
				mutexGroupTemplate.levelDifficulty = difficulty;
				// Only a set not yet in ret is checked against _s_groups and added. Repeating an
				// identical set therefore reports nothing, but a group appearing in a different
				// set at the same difficulty prints an error and sets error to 1.
				if (!ret.ContainsKey(mutexGroupTemplate))
				{
					for (int j = 0; j < mutexGroupTemplate.group.Count; j++)
					{
						if (!MutexGroupTemplate._s_groups.ContainsKey(difficulty))
						{
							MutexGroupTemplate._s_groups[difficulty] = new List<int>();
						}
						if (MutexGroupTemplate._s_groups[difficulty].Contains(mutexGroupTemplate.group[j]))
						{
							Console.Error.WriteLine("group {0} 配置在关卡={1}的两个互斥怪物分组中", new object[]
							{
								mutexGroupTemplate.group[j],
								stageID,
								difficulty
							});
							error = 1;
						}
						else
						{
							MutexGroupTemplate._s_groups[difficulty].Add(mutexGroupTemplate.group[j]);
						}
					}
					// The conflicting set is still added after an error, so the result lists every
					// set found.
					ret.Add(mutexGroupTemplate, 0);
				}
				return mutexGroupTemplate;
			}
			return null;
		}

		public int stageID;

		public int levelDifficulty;

		public List<int> group;

		public List<int> weight;

		/// <summary>
		/// AI template IDs already walked during the current GetMutexGroup call.
		/// </summary>
		private static HashSet<int> _s_handledAI = new HashSet<int>();

		/// <summary>
		/// For each difficulty bit, the group IDs already claimed by some mutex set in the current
		/// call.
		/// </summary>
		private static Dictionary<int, List<int>> _s_groups = new Dictionary<int, List<int>>();
	}
}
