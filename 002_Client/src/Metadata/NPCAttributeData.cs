/*
 * Reads an NPC's combat, movement, interaction and drop settings from a binary stream in one fixed
 * order, including several length-prefixed arrays and two kinds of optional nested blocks.
 * NPCTemplate builds a default-filled instance and replaces it when its stream marks attribute
 * data as present. Nested SkillID and AdvanceAttributeData objects come from MetaFactory.Create
 * and then load themselves from the same reader, so their bytes sit inline within this record.
 */
using Unique.IO;
using UnityEngine;
namespace Metadata
{
	public sealed class NPCAttributeData : ILoadable, IMetadata
	{
		public NPCAttributeData()
		{
			// Constructor values are the fallbacks seen when a template's stream omits this block;
			// arrays start empty rather than null, so loops over them need no null check.
			this.AI = -1;
			this.DisabledAffixIDs = new int[0];
			this.ViewFieldRadius = 3f;
			this.ViewFieldDegree = 1f;
			this.ChaseDistance = 6f;
			this.EscapeSpeedRate = 0.5f;
			this.HealthPointMax = 100f;
			this.AttackPoint = 1f;
			this.MoveSpeed = 3f;
			this.MoveSpeed2 = 3f;
			this.BaseMoveSpeed = 3f;
			this.BaseMoveSpeed2 = 12f;
			this.AttackSpeed = 1f;
			this.Camp = 2;
			this.ResistanceEffectType = new int[0];
			this.TitleHeight = 2f;
			this.InteractiveRadius = 2.5f;
			this.HealthGlobeChance = new float[0];
			this.DeadSkills_Before = new SkillID[0];
		}
		public void Load(IOctetsReader reader)
		{
			this.AI = reader.ReadInt32();
			this.AffixCount = reader.ReadInt32();
			// Each array is prefixed by an Int32 count and followed by that many elements; a count
			// of 0 gives an empty array and reads nothing further.
			this.DisabledAffixIDs = new int[reader.ReadInt32()];
			for (int i = 0; i < this.DisabledAffixIDs.Length; i++)
			{
				this.DisabledAffixIDs[i] = reader.ReadInt32();
			}
			this.ViewFieldRadius = reader.ReadSingle();
			this.ViewFieldDegree = reader.ReadSingle();
			this.ChaseDistance = reader.ReadSingle();
			this.EscapeSpeedRate = reader.ReadSingle();
			this.HealthPointMax = reader.ReadSingle();
			this.AttackPoint = reader.ReadSingle();
			this.ArmorPoint = reader.ReadSingle();
			this.MoveSpeed = reader.ReadSingle();
			this.MoveSpeed2 = reader.ReadSingle();
			this.BaseMoveSpeed = reader.ReadSingle();
			this.BaseMoveSpeed2 = reader.ReadSingle();
			this.AttackSpeed = reader.ReadSingle();
			this.Camp = reader.ReadInt32();
			this.SummonInheritedTemplateID = reader.ReadInt32();
			this.PortalGateTemplateID = reader.ReadInt32();
			this.ResistanceEffectType = new int[reader.ReadInt32()];
			for (int i = 0; i < this.ResistanceEffectType.Length; i++)
			{
				this.ResistanceEffectType[i] = reader.ReadInt32();
			}
			this.IdleTime = reader.ReadSingle();
			this.TitleHeight = reader.ReadSingle();
			this.MonsterType = (MonsterType)reader.ReadUInt16();
			this.InteractiveRadius = reader.ReadSingle();
			this.interactHint.text = reader.ReadString();
			this.interactSpriteAtlas = reader.ReadString();
			this.interactSpriteName = reader.ReadString();
			this.HealthGlobeChance = new float[reader.ReadInt32()];
			for (int i = 0; i < this.HealthGlobeChance.Length; i++)
			{
				this.HealthGlobeChance[i] = reader.ReadSingle();
			}
			this.SpecialSkillList = new int[reader.ReadInt32()];
			for (int i = 0; i < this.SpecialSkillList.Length; i++)
			{
				this.SpecialSkillList[i] = reader.ReadInt32();
			}
			this.DeadSkills_Before = new SkillID[reader.ReadInt32()];
			for (int i = 0; i < this.DeadSkills_Before.Length; i++)
			{
				// Each skill slot carries its own presence flag, and a false flag leaves that slot
				// null: a count of 3 with flags true, false, true yields a non-null, null,
				// non-null array.
				if (reader.ReadBoolean())
				{
					this.DeadSkills_Before[i] = (MetaFactory.Create(10639) as SkillID);
					this.DeadSkills_Before[i].Load(reader);
				}
			}
			// More is not set by the constructor, so on a fresh instance it stays null when this
			// flag is false; as the final read, it ends this record's bytes in the stream.
			if (reader.ReadBoolean())
			{
				this.More = (MetaFactory.Create(10015) as AdvanceAttributeData);
				this.More.Load(reader);
			}
		}
		public ushort GetMetadataType()
		{
			return 10429;
		}
		public int AI;
		public int AffixCount;
		public int[] DisabledAffixIDs;
		public float ViewFieldRadius;
		public float ViewFieldDegree;
		public float ChaseDistance;
		public float EscapeSpeedRate;
		public float HealthPointMax;
		public float AttackPoint;
		public float ArmorPoint;
		public float MoveSpeed;
		public float MoveSpeed2;
		public float BaseMoveSpeed;
		public float BaseMoveSpeed2;
		public float AttackSpeed;
		public int Camp;
		public int SummonInheritedTemplateID;
		public int PortalGateTemplateID;
		public int[] ResistanceEffectType;
		public float IdleTime;
		public float TitleHeight;
		public MonsterType MonsterType;
		public float InteractiveRadius;
		public LocaleText interactHint;
		public string interactSpriteAtlas;
		public string interactSpriteName;
		public float[] HealthGlobeChance;
		public int[] SpecialSkillList;
		public SkillID[] DeadSkills_Before;
		public AdvanceAttributeData More;
	}
}
