/*
 * Collects NPC template IDs to preload for a stage's cutscene animations. Starting from a stage
 * template, it gathers the AI templates of the stage itself, its normal monsters, the monsters
 * listed at birth points, and its pallets. It walks each AI's actions for
 * PlayCutSceneAnimDescriptor IDs. For each of five difficulties it then sorts the NPC and monster
 * units of those animations into play-once or play-always lists. Deduplication goes through
 * _UniqueAdd, and list order is first-seen order.
 */
using System.Collections.Generic;
using Anim;
using Unique.IO;
using Client.Stages;

namespace Metadata
{
	public sealed class AnimPreloadTemplate : Template, ILoadable
	{
		public List<AnimPreloadData> data;
		public AnimPreloadTemplate()
		{
			this.data = new List<AnimPreloadData>();
		}
		/// <summary>
		/// Reads a counted list of optional AnimPreloadData entries, then the id.
		/// </summary>
		public override void Load(IOctetsReader reader)
		{
			int dataCount = reader.ReadInt32();
			if (this.data == null)
			{
				this.data = new List<AnimPreloadData>(dataCount);
			}
			else
			{
				this.data.Clear();
			}
			for (int i = 0; i < dataCount; i++)
			{
				this.data.Add(null);
				if (reader.ReadBoolean())
				{
					this.data[i] = (AnimPreloadData)MetaFactory.Create(10036);
					this.data[i].Load(reader);
				}
			}
			this.id = reader.ReadInt32();
		}
		public override ushort GetMetadataType()
		{
			return 10037;
		}
		/// <summary>
		/// An unknown stageTemplateID still yields a template whose five per-difficulty entries
		/// have empty lists.
		/// </summary>
		public static AnimPreloadTemplate GetAnimPreloadGroup(int stageTemplateID)
		{
			List<int> animIDs = new List<int>();
			StageTemplate template = MetadataManager.Instance.GetTemplate<StageTemplate>(stageTemplateID);
			if (template != null)
			{
				// The stage's own AI is scanned first, so its animation IDs come first in animIDs.
				AnimPreloadTemplate._UniqueAdd(ref animIDs, AnimPreloadTemplate._GetAnimIDs(template.AI));
				List<StageUnitMetadata> normalMonsters = template.GetList(StageUnitMetadataType.NormalMonster);
				for (int i = 0; i < normalMonsters.Count; i++)
				{
					NPCTemplate normalMonsterTemplate = normalMonsters[i].GetTemplate<NPCTemplate>();
					if (normalMonsterTemplate != null)
					{
						AnimPreloadTemplate._UniqueAdd(ref animIDs, AnimPreloadTemplate._GetAnimIDs(normalMonsterTemplate.attribute.AI));
					}
				}
				// Monsters at birth points are looked up by NPC template ID, and IDs with no
				// template are skipped.
				List<StageUnitMetadata> monsterBirthPoints = template.GetList(StageUnitMetadataType.MonsterBirthPoint);
				for (int j = 0; j < monsterBirthPoints.Count; j++)
				{
					MonsterBirthPointTemplate birthPointTemplate = monsterBirthPoints[j].GetTemplate<MonsterBirthPointTemplate>();
					if (birthPointTemplate != null)
					{
						for (int k = 0; k < birthPointTemplate.monsterList.Count; k++)
						{
							int npcTemplateID = birthPointTemplate.monsterList[k].npcTemplateID;
							NPCTemplate monsterTemplate = MetadataManager.Instance.GetTemplate<NPCTemplate>(npcTemplateID);
							if (monsterTemplate != null)
							{
								AnimPreloadTemplate._UniqueAdd(ref animIDs, AnimPreloadTemplate._GetAnimIDs(monsterTemplate.attribute.AI));
							}
						}
					}
				}
				List<StageUnitMetadata> pallets = template.GetList(StageUnitMetadataType.PalletUnit);
				for (int l = 0; l < pallets.Count; l++)
				{
					PalletTemplate palletTemplate = pallets[l].GetTemplate<PalletTemplate>();
					if (palletTemplate != null)
					{
						AnimPreloadTemplate._UniqueAdd(ref animIDs, AnimPreloadTemplate._GetAnimIDs(palletTemplate.attribute.AI));
					}
				}
			}
			// The collection initializer on data calls Add on the list created by the constructor,
			// so the result holds exactly five entries in this order.
			return new AnimPreloadTemplate
			{
				id = stageTemplateID,
				data = 
				{
					AnimPreloadTemplate._CreateAnimPreloadData(LevelDifficulty.Normal, animIDs),
					AnimPreloadTemplate._CreateAnimPreloadData(LevelDifficulty.Hard, animIDs),
					AnimPreloadTemplate._CreateAnimPreloadData(LevelDifficulty.Extreme, animIDs),
					AnimPreloadTemplate._CreateAnimPreloadData(LevelDifficulty.AdventureHard, animIDs),
					AnimPreloadTemplate._CreateAnimPreloadData(LevelDifficulty.AdventureAdmin, animIDs)
				}
			};
		}
		/// <summary>
		/// Merges the play-once and play-always IDs of every animation for one difficulty, dropping
		/// duplicates across animations.
		/// </summary>
		private static AnimPreloadData _CreateAnimPreloadData(LevelDifficulty difficulty, List<int> animIDs)
		{
			List<int> playOnceIDs = new List<int>();
			List<int> playAlwaysIDs = new List<int>();
			foreach (int current in animIDs)
			{
				List<int> adds;
				List<int> other;
				AnimPreloadTemplate._GetNpcTemplateIDs(current, difficulty, out adds, out other);
				AnimPreloadTemplate._UniqueAdd(ref playOnceIDs, adds);
				AnimPreloadTemplate._UniqueAdd(ref playAlwaysIDs, other);
			}
			return new AnimPreloadData
			{
				difficulty = (int)difficulty,
				playAlwaysNPCTemplateIDs = playAlwaysIDs,
				playOnceNPCTemplateIDs = playOnceIDs
			};
		}
		/// <summary>
		/// Returns the id of each PlayCutSceneAnimDescriptor action under the AI template, in
		/// traversal order and possibly with repeats; callers deduplicate.
		/// </summary>
		private static List<int> _GetAnimIDs(int AITemplateID)
		{
			List<int> animIDs = new List<int>();
			IEnumerator<AIActionDescriptorTraversalAid.AIActionInfo> enumerator = AIActionDescriptorTraversalAid.ForeachAIAction(AITemplateID);
			while (enumerator.MoveNext())
			{
				AIActionDescriptorTraversalAid.AIActionInfo current = enumerator.Current;
				ActionDescriptor action = current.action;
				PlayCutSceneAnimDescriptor playCutSceneAnimDescriptor = action as PlayCutSceneAnimDescriptor;
				if (playCutSceneAnimDescriptor != null)
				{
					animIDs.Add(playCutSceneAnimDescriptor.id);
				}
			}
			return animIDs;
		}
		/// <summary>
		/// Both output lists are always allocated, so they stay empty when the animation template
		/// is missing or not enabled for this difficulty.
		/// </summary>
		private static void _GetNpcTemplateIDs(int animID, LevelDifficulty difficulty, out List<int> playOnce, out List<int> playAlways)
		{
			playOnce = new List<int>();
			playAlways = new List<int>();
			AnimTemplateMetadata template = MetadataManager.Instance.GetTemplate<AnimTemplateMetadata>(animID);
			// The animation is used only when difficulty_mask has at least one bit in common with
			// the difficulty value.
			if (template != null && (template.difficulty_mask & (int)difficulty) != 0)
			{
				int unitCount = template.units.Length;
				for (int i = 0; i < unitCount; i++)
				{
					AnimUnitMetadata animUnitMetadata = template.units[i];
					if (animUnitMetadata == null)
					{
						continue;
					}
					switch (animUnitMetadata.type)
					{
					case (int)AnimUnitType.AnimUnitNPC:
					case (int)AnimUnitType.AnimUnitMonster:
						// Only NPC and monster units are collected; other unit types fall through
						// the switch. When use_once_always is true, the unit goes to the play-once
						// list; otherwise it goes to play-always.
						if (template.use_once_always)
						{
							playOnce.Add(animUnitMetadata.id);
						}
						else
						{
							playAlways.Add(animUnitMetadata.id);
						}
						break;
					}
				}
			}
		}
		/// <summary>
		/// Appends only values not already present, keeping first-seen order. For example,
		/// container [3,5] with adds [5,7,7] becomes [3,5,7]. Each step calls Contains, so the cost
		/// grows with container size times adds.
		/// </summary>
		private static void _UniqueAdd(ref List<int> container, List<int> adds)
		{
			foreach (int current in adds)
			{
				if (!container.Contains(current))
				{
					container.Add(current);
				}
			}
		}
	}
}
