/*
 * Stores per-career unlock levels for three pairs of major and rune skill slots. Load reads a
 * count of career entries, each prefixed by a presence flag and holding a career id and an
 * optional SlotLevelConfig. GetCareerSlotLevelConfig then picks an entry by its fixed position for
 * the career, not by its career_id.
 */
namespace Metadata
{
	public sealed class SkillSlotUnlockLevelConfig : global::Metadata.Config, global::Metadata.ILoadable
	{
		public sealed class SlotLevelConfig : global::Metadata.IMetadata, global::Metadata.ILoadable
		{
			public int major_slot1_level;
			public int rune_slot1_level;
			public int major_slot2_level;
			public int rune_slot2_level;
			public int major_slot3_level;
			public int rune_slot3_level;
			public void Load(global::Unique.IO.IOctetsReader reader)
			{
				this.major_slot1_level = reader.ReadInt32();
				this.rune_slot1_level = reader.ReadInt32();
				this.major_slot2_level = reader.ReadInt32();
				this.rune_slot2_level = reader.ReadInt32();
				this.major_slot3_level = reader.ReadInt32();
				this.rune_slot3_level = reader.ReadInt32();
			}
			public ushort GetMetadataType()
			{
				return 10652;
			}
		}
		public sealed class CareerSlotLevelConfig : global::Metadata.IMetadata, global::Metadata.ILoadable
		{
			public int career_id;
			public global::Metadata.SkillSlotUnlockLevelConfig.SlotLevelConfig slot_unlocked_levels;
			public void Load(global::Unique.IO.IOctetsReader reader)
			{
				this.career_id = reader.ReadInt32();
				// When the flag is false, slot_unlocked_levels stays null, so callers must check
				// it.
				if (reader.ReadBoolean())
				{
					this.slot_unlocked_levels = (global::Metadata.SkillSlotUnlockLevelConfig.SlotLevelConfig)global::Metadata.MetaFactory.Create(10652);
					this.slot_unlocked_levels.Load(reader);
				}
			}
			public ushort GetMetadataType()
			{
				return 10651;
			}
		}
		public global::Metadata.SkillSlotUnlockLevelConfig.CareerSlotLevelConfig[] slot_level_configs = new global::Metadata.SkillSlotUnlockLevelConfig.CareerSlotLevelConfig[4];
		public global::Metadata.SkillSlotUnlockLevelConfig.CareerSlotLevelConfig GetCareerSlotLevelConfig(global::Client.CareerType career)
		{
			// Positions 0 to 3 follow the order Emberblade, Kitsune, Engineer, Doll, and any other
			// career falls back to position 0. The result can be null when that entry's flag was
			// false in the stream.
			switch (career)
			{
			case global::Client.CareerType.Emberblade:
				return this.slot_level_configs[0];
			case global::Client.CareerType.Kitsune:
				return this.slot_level_configs[1];
			case global::Client.CareerType.Engineer:
				return this.slot_level_configs[2];
			case global::Client.CareerType.Doll:
				return this.slot_level_configs[3];
			default:
				return this.slot_level_configs[0];
			}
		}
		public override void Load(global::Unique.IO.IOctetsReader reader)
		{
			// The four-element initial array is replaced here by one sized from the stream.
			this.slot_level_configs = new global::Metadata.SkillSlotUnlockLevelConfig.CareerSlotLevelConfig[reader.ReadInt32()];
			for (int i = 0; i < this.slot_level_configs.Length; i++)
			{
				if (reader.ReadBoolean())
				{
					this.slot_level_configs[i] = (global::Metadata.SkillSlotUnlockLevelConfig.CareerSlotLevelConfig)global::Metadata.MetaFactory.Create(10651);
					this.slot_level_configs[i].Load(reader);
				}
			}
		}
		public override ushort GetMetadataType()
		{
			return 10650;
		}
	}
}
