/*
 * Describes, for each skill template id, switches to other skills guarded by conditions. Load
 * reads a list of SkillSwitchInfo entries. Each entry reads a list of conditions followed by the
 * new skill id, and a UInt16 type code written ahead of each condition chooses its concrete class.
 * Every shown condition carries one param and an except flag.
 */
using System.Collections.Generic;

namespace Metadata
{
	public sealed class SkillSwitchTemplate : global::Metadata.Template, global::Metadata.ILoadable
	{
		/// <summary>
		/// Base for the conditions. Its Load, Save and GetMetadataType throw unless a subclass
		/// overrides them, so only subclasses are meant to be created and loaded.
		/// </summary>
		public abstract class SkillSwitchCondition : global::Metadata.IMetadata, global::Metadata.ILoadable
		{
			/// <summary>
			/// Each shown condition subclass reads this flag right after its param.
			/// </summary>
			public bool except;
			public abstract global::Metadata.SkillSwitchConditionType CondictionType
			{
				get;
			}
			public virtual void Load(global::Unique.IO.IOctetsReader reader)
			{
				throw new System.NotImplementedException("This method should be override~");
			}
			public virtual void Save(global::Unique.IO.IOctetsWriter writer)
			{
				throw new System.NotImplementedException("This method should be override~");
			}
			public virtual ushort GetMetadataType()
			{
				throw new System.NotImplementedException("This method should be override~");
			}
		}
		public sealed class CharacterStateCondition : global::Metadata.SkillSwitchTemplate.SkillSwitchCondition, global::Metadata.ILoadable
		{
			public int param;
			public override global::Metadata.SkillSwitchConditionType CondictionType
			{
				get
				{
					return global::Metadata.SkillSwitchConditionType.CharacterState;
				}
			}
			public override void Load(global::Unique.IO.IOctetsReader reader)
			{
				this.param = reader.ReadInt32();
				this.except = reader.ReadBoolean();
			}
			public override ushort GetMetadataType()
			{
				return 10654;
			}
		}
		/// <summary>
		/// Unlike the other two conditions, this one holds a string param.
		/// </summary>
		public sealed class MarkCondition : global::Metadata.SkillSwitchTemplate.SkillSwitchCondition, global::Metadata.ILoadable
		{
			public string param;
			public override global::Metadata.SkillSwitchConditionType CondictionType
			{
				get
				{
					return global::Metadata.SkillSwitchConditionType.Mark;
				}
			}
			public override void Load(global::Unique.IO.IOctetsReader reader)
			{
				this.param = reader.ReadString();
				this.except = reader.ReadBoolean();
			}
			public override ushort GetMetadataType()
			{
				return 10655;
			}
		}
		public sealed class PoseCondition : global::Metadata.SkillSwitchTemplate.SkillSwitchCondition, global::Metadata.ILoadable
		{
			public int param;
			public override global::Metadata.SkillSwitchConditionType CondictionType
			{
				get
				{
					return global::Metadata.SkillSwitchConditionType.Pose;
				}
			}
			public override void Load(global::Unique.IO.IOctetsReader reader)
			{
				this.param = reader.ReadInt32();
				this.except = reader.ReadBoolean();
			}
			public override ushort GetMetadataType()
			{
				return 10656;
			}
		}
		public sealed class SkillSwitchInfo : global::Metadata.IMetadata, global::Metadata.ILoadable
		{
			public List<global::Metadata.SkillSwitchTemplate.SkillSwitchCondition> conditionList;
			public int newSkillID;
			public void Load(global::Unique.IO.IOctetsReader reader)
			{
				// Layout: an Int32 count, then for each condition a presence flag and, when it is
				// true, a UInt16 type code and the condition's own fields; newSkillID follows the
				// list.
				int conditiion_count = reader.ReadInt32();
				if (conditionList == null)
				{
					conditionList = new List<SkillSwitchTemplate.SkillSwitchCondition>(conditiion_count);
				}
				else
				{
					conditionList.Clear();
				}
				for (int i = 0; i < conditiion_count; i++)
				{
					this.conditionList.Add(null);
					if (reader.ReadBoolean())
					{
						// MetaFactory picks the subclass by the type code. The shown
						// CharacterState, Mark and Pose classes report 10654, 10655 and 10656.
						this.conditionList[i] = (global::Metadata.SkillSwitchTemplate.SkillSwitchCondition)global::Metadata.MetaFactory.Create(reader.ReadUInt16());
						this.conditionList[i].Load(reader);
					}
				}
				this.newSkillID = reader.ReadInt32();
			}
			public ushort GetMetadataType()
			{
				return 10657;
			}
		}
		public List<global::Metadata.SkillSwitchTemplate.SkillSwitchInfo> switchInfoList;
		public override void Load(global::Unique.IO.IOctetsReader reader)
		{
			int skillswitch_count = reader.ReadInt32();
			// A reused list is cleared first so a reload keeps no old entries, and absent entries
			// stay null.
			if (switchInfoList == null)
			{
				switchInfoList = new List<SkillSwitchTemplate.SkillSwitchInfo>(skillswitch_count);
			}
			else
			{
				switchInfoList.Clear();
			}
			for (int i = 0; i < skillswitch_count; i++)
			{
				this.switchInfoList.Add(null);
				if (reader.ReadBoolean())
				{
					this.switchInfoList[i] = (global::Metadata.SkillSwitchTemplate.SkillSwitchInfo)global::Metadata.MetaFactory.Create(10657);
					this.switchInfoList[i].Load(reader);
				}
			}
			this.id = reader.ReadInt32();
		}
		public override ushort GetMetadataType()
		{
			return 10653;
		}
	}
}
