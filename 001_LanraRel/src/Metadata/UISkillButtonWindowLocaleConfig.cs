/*
 * Holds four labels and hints plus four CareerSkillButtonLocaleConfig fields. Load reads a
 * presence flag before each career block, and when the flag is set it creates and fills a fresh
 * instance through MetaFactory.Create(10077), the tag CareerSkillButtonLocaleConfig reports. The
 * four strings are read last.
 */
using Unique.IO;

namespace Metadata
{
	public sealed class UISkillButtonWindowLocaleConfig : global::Metadata.Config, global::Metadata.ILoadable
	{
		public global::Metadata.LocaleText labelBalanceCountdown;

		public global::Metadata.LocaleText labelBalanceNow;

		public global::Metadata.LocaleText hintNoCombineSkill;

		public global::Metadata.LocaleText hintPetDead;

		public global::Metadata.CareerSkillButtonLocaleConfig emberblade;

		public global::Metadata.CareerSkillButtonLocaleConfig kitsune;

		public global::Metadata.CareerSkillButtonLocaleConfig engineer;

		public global::Metadata.CareerSkillButtonLocaleConfig doll;

		public UISkillButtonWindowLocaleConfig()
		{
			// When Load finds a block absent, the field keeps its current instance. At first that
			// is this default, with DisplayTime 0.5, DisplayCDTime 0.25 and an empty reason table.
			this.emberblade = new global::Metadata.CareerSkillButtonLocaleConfig();
			this.kitsune = new global::Metadata.CareerSkillButtonLocaleConfig();
			this.engineer = new global::Metadata.CareerSkillButtonLocaleConfig();
			this.doll = new global::Metadata.CareerSkillButtonLocaleConfig();
		}

		public override void Load(global::Unique.IO.IOctetsReader reader)
		{
			bool hasEmberblade = reader.ReadBoolean();
			if (hasEmberblade)
			{
				// If the factory returns another type for 10077, the cast throws
				// InvalidCastException. Otherwise the new instance replaces the earlier one.
				this.emberblade = (global::Metadata.CareerSkillButtonLocaleConfig)global::Metadata.MetaFactory.Create(10077);
				this.emberblade.Load(reader);
			}
			bool hasKitsune = reader.ReadBoolean();
			if (hasKitsune)
			{
				this.kitsune = (global::Metadata.CareerSkillButtonLocaleConfig)global::Metadata.MetaFactory.Create(10077);
				this.kitsune.Load(reader);
			}
			bool hasEngineer = reader.ReadBoolean();
			if (hasEngineer)
			{
				this.engineer = (global::Metadata.CareerSkillButtonLocaleConfig)global::Metadata.MetaFactory.Create(10077);
				this.engineer.Load(reader);
			}
			bool hasDoll = reader.ReadBoolean();
			if (hasDoll)
			{
				this.doll = (global::Metadata.CareerSkillButtonLocaleConfig)global::Metadata.MetaFactory.Create(10077);
				this.doll.Load(reader);
			}
			// These strings follow all four career blocks, so where they start depends on how much
			// each present block consumed.
			this.labelBalanceCountdown.text = reader.ReadString();
			this.labelBalanceNow.text = reader.ReadString();
			this.hintNoCombineSkill.text = reader.ReadString();
			this.hintPetDead.text = reader.ReadString();
		}

		public override ushort GetMetadataType()
		{
			return 10763;
		}
	}
}
