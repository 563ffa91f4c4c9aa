/*
 * Holds the requirements and stat bonuses for one spell advancement step, stored separately for
 * player and pet. The static helpers go through SpellAdvancePropertyConfig, whose sorted key
 * entries map a spell id and star to this template's id. GetAdvanceTotalCount sums require_count
 * over those templates, and missing configs or templates make the helpers return 0 or null.
 */
namespace Metadata
{
	public sealed class SpellAdvancePropertyTemplate : global::Metadata.Template, global::Metadata.ILoadable
	{
		public sealed class PropertyStat : global::Metadata.IMetadata, global::Metadata.ILoadable
		{
			public int stat_type;
			public float stat_value;
			public void Load(global::Unique.IO.IOctetsReader reader)
			{
				this.stat_type = reader.ReadInt32();
				this.stat_value = reader.ReadSingle();
			}
			public ushort GetMetadataType()
			{
				return 10665;
			}
		}
		public sealed class Stats : global::Metadata.IMetadata, global::Metadata.ILoadable
		{
			/// <summary>
			/// Load replaces the two-element default with an array sized from the stream, and
			/// entries whose flag is false stay null.
			/// </summary>
			public global::Metadata.SpellAdvancePropertyTemplate.PropertyStat[] stats = new global::Metadata.SpellAdvancePropertyTemplate.PropertyStat[2];
			public int passive_skill;
			public global::Metadata.LocaleText description;
			public void Load(global::Unique.IO.IOctetsReader reader)
			{
				this.stats = new global::Metadata.SpellAdvancePropertyTemplate.PropertyStat[reader.ReadInt32()];
				for (int i = 0; i < this.stats.Length; i++)
				{
					if (reader.ReadBoolean())
					{
						this.stats[i] = (global::Metadata.SpellAdvancePropertyTemplate.PropertyStat)global::Metadata.MetaFactory.Create(10665);
						this.stats[i].Load(reader);
					}
				}
				this.passive_skill = reader.ReadInt32();
				this.description.text = reader.ReadString();
			}
			public ushort GetMetadataType()
			{
				return 10666;
			}
		}
		public int require_count;
		public int require_gold;
		public int require_level;
		public int has_same_stats;
		public global::Metadata.SpellAdvancePropertyTemplate.Stats player_stats;
		public global::Metadata.SpellAdvancePropertyTemplate.Stats pet_stats;
		
		/// <summary>
		/// Scans every entry for this spell and keeps the highest star, returning 0 when the spell
		/// has no entry.
		/// </summary>
		public static int GetMaxStar(int spellId)
		{
			int max = 0;
			var arrs = global::Metadata.SpellAdvancePropertyConfig.GetSortedConfigs();
			if (arrs != null)
			{
				for (int i = 0; i < arrs.Length; ++i)
				{
					global::Metadata.SpellAdvancePropertyConfig.SpellAdvancePropertyKeyConfig cfg = arrs[i];
					if (cfg != null)
					{
						if (cfg.spell_id == spellId && cfg.spell_star > max)
						{
							max = cfg.spell_star;
						}
					}
				}
			}
			
			return max;
		}
		
		/// <summary>
		/// Adds the require_count of every step up to and including spellStar. Example: stars 1, 2
		/// and 3 with counts 5, 10 and 20 at spellStar 2 give 15. Entries without a loaded template
		/// add nothing.
		/// </summary>
		public static int GetAdvanceTotalCount(int spellId, int spellStar)
		{
			int totalCount = 0;
			
			var arrs = global::Metadata.SpellAdvancePropertyConfig.GetSortedConfigs();
			if (arrs != null)
			{
				for (int i = 0; i < arrs.Length; ++i)
				{
					global::Metadata.SpellAdvancePropertyConfig.SpellAdvancePropertyKeyConfig cfg = arrs[i];
					if (cfg != null)
					{
						if (cfg.spell_id == spellId && cfg.spell_star <= spellStar)
						{
							var tpl = global::Metadata.MetadataManager.Instance.GetTemplate<global::Metadata.SpellAdvancePropertyTemplate>(cfg.id);
							if (tpl != null)
							{
								totalCount += tpl.require_count;
							}
						}
					}
				}
			}
			
			return totalCount;
		}
		
		public static global::Metadata.SpellAdvancePropertyTemplate GetPropertyItem(int spellId, int spellStar)
		{
			// An id of 0 means no key entry matched, which also covers a non-positive spell id or
			// star.
			int id = GetSpellAdvancePropertyTemplateID(spellId, spellStar);
			if (id > 0)
			{
				return global::Metadata.MetadataManager.Instance.GetTemplate<global::Metadata.SpellAdvancePropertyTemplate>(id);
			}
			else
			{
				return null;
			}
		}
		
		public static int GetSpellAdvancePropertyTemplateID(int id, int star)
		{
			return global::Metadata.SpellAdvancePropertyConfig.GetSpellAdvancePropertyID(id, star);
		}
		
		public static int GetSpellIDByID(int id)
		{
			return global::Metadata.SpellAdvancePropertyConfig.GetSpellIDByID(id);
		}
		
		public static int GetSpellIDByPassiveSkill(int skillId)
		{
			return global::Metadata.SpellAdvancePropertyConfig.GetSpellIDByPassiveSkill(skillId);
		}

		public override void Load(global::Unique.IO.IOctetsReader reader)
		{
			this.require_count = reader.ReadInt32();
			this.require_gold = reader.ReadInt32();
			this.require_level = reader.ReadInt32();
			this.has_same_stats = reader.ReadInt32();
			// Each stats block is prefixed by a presence flag. When the flag is false the field is
			// not assigned and keeps its current value, which starts as null.
			if (reader.ReadBoolean())
			{
				this.player_stats = (global::Metadata.SpellAdvancePropertyTemplate.Stats)global::Metadata.MetaFactory.Create(10666);
				this.player_stats.Load(reader);
			}
			if (reader.ReadBoolean())
			{
				this.pet_stats = (global::Metadata.SpellAdvancePropertyTemplate.Stats)global::Metadata.MetaFactory.Create(10666);
				this.pet_stats.Load(reader);
			}
			// The id comes last in the stream, after both stats blocks.
			this.id = reader.ReadInt32();
		}
		public override ushort GetMetadataType()
		{
			return 10664;
		}
	}
}
