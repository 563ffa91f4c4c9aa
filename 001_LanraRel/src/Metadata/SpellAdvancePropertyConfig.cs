/*
 * Indexes spell advancement entries by spell id and star level. Load fills property_key_configs
 * from the stream. On first use, GetSortedConfigs sorts that array in place by star and then spell
 * id and caches it in a static field, and every static lookup goes through that cache.
 * GetPropertyKeyConfig binary-searches it, while the id and passive-skill lookups scan it linearly
 * and return 0 when nothing matches.
 */
using System;
using System.Collections.Generic;

namespace Metadata
{
	public sealed class SpellAdvancePropertyConfig : global::Metadata.Config, global::Metadata.ILoadable
	{
		public sealed class SpellAdvancePropertyKeyConfig : global::Metadata.IMetadata, global::Metadata.ILoadable
		{
			public int id;
			public int spell_id;
			public int spell_star;
			public int player_passive_skill;
			public int pet_passive_skill;
			public void Load(global::Unique.IO.IOctetsReader reader)
			{
				this.id = reader.ReadInt32();
				this.spell_id = reader.ReadInt32();
				this.spell_star = reader.ReadInt32();
				this.player_passive_skill = reader.ReadInt32();
				this.pet_passive_skill = reader.ReadInt32();
			}
			public ushort GetMetadataType()
			{
				return 10663;
			}
		}
		/// <summary>
		/// Orders nulls first, then by spell_star, then by spell_id, so (star 1, id 9) comes before
		/// (star 2, id 5). BinarySearch must use this same comparer, since the array is sorted with
		/// it.
		/// </summary>
		private class SpellAdvancePropertyKeyComparer : IComparer<global::Metadata.SpellAdvancePropertyConfig.SpellAdvancePropertyKeyConfig>
		{
			private SpellAdvancePropertyKeyComparer() {}
			public static readonly SpellAdvancePropertyKeyComparer Instance = new SpellAdvancePropertyKeyComparer();
			public int Compare(SpellAdvancePropertyConfig.SpellAdvancePropertyKeyConfig x, SpellAdvancePropertyConfig.SpellAdvancePropertyKeyConfig y)
			{
				// Reference equality covers two nulls as well as the same object.
				if (x == y)
				{
					return 0;
				}
				else if (x == null)
				{
					return -1;
				}
				else if (y == null)
				{
					return 1;
				}
				else if (x.spell_star < y.spell_star)
				{
					return -1;
				}
				else if (x.spell_star > y.spell_star)
				{
					return 1;
				}
				else if (x.spell_id < y.spell_id)
				{
					return -1;
				}
				else if (x.spell_id > y.spell_id)
				{
					return 1;
				}
				else
				{
					return 0;
				}
			}
		}
		public global::Metadata.SpellAdvancePropertyConfig.SpellAdvancePropertyKeyConfig[] property_key_configs = global::Unique.EmptyArray<global::Metadata.SpellAdvancePropertyConfig.SpellAdvancePropertyKeyConfig>.Instance;
		private static global::Metadata.SpellAdvancePropertyConfig.SpellAdvancePropertyKeyConfig[] _sortedConfigs = null;
		/// <summary>
		/// A single key object shared by every GetPropertyKeyConfig call, with its fields
		/// overwritten each time.
		/// </summary>
		private static SpellAdvancePropertyConfig.SpellAdvancePropertyKeyConfig _sortedConfigKey = new SpellAdvancePropertyConfig.SpellAdvancePropertyKeyConfig();
		public static int GetSpellAdvancePropertyID(int spellId, int spellStar)
		{
			global::Metadata.SpellAdvancePropertyConfig.SpellAdvancePropertyKeyConfig cfg = GetPropertyKeyConfig(spellId, spellStar);
			if (cfg != null)
			{
				return cfg.id;
			}
			else
			{
				return 0;
			}
		}
		public static int GetSpellIDByID(int id)
		{
			global::Metadata.SpellAdvancePropertyConfig.SpellAdvancePropertyKeyConfig[] cfgs = GetSortedConfigs();
			if (cfgs != null)
			{
				for (int i = 0; i < cfgs.Length; ++i)
				{
					global::Metadata.SpellAdvancePropertyConfig.SpellAdvancePropertyKeyConfig cfg = cfgs[i];
					if (cfg != null)
					{
						if (cfg.id == id)
						{
							return cfg.spell_id;
						}
					}
				}
			}
			
			return 0;
		}
		public static int GetSpellIDByPassiveSkill(int skillId)
		{
			global::Metadata.SpellAdvancePropertyConfig.SpellAdvancePropertyKeyConfig[] cfgs = GetSortedConfigs();
			if (cfgs != null)
			{
				for (int i = 0; i < cfgs.Length; ++i)
				{
					global::Metadata.SpellAdvancePropertyConfig.SpellAdvancePropertyKeyConfig cfg = cfgs[i];
					if (cfg != null)
					{
						// Both the player and the pet passive skill are checked, and the first
						// match in sorted order wins.
						if (cfg.player_passive_skill == skillId || cfg.pet_passive_skill == skillId)
						{
							return cfg.spell_id;
						}
					}
				}
			}
			
			return 0;
		}
		public static global::Metadata.SpellAdvancePropertyConfig.SpellAdvancePropertyKeyConfig GetPropertyKeyConfig(int id, int star)
		{
			// Ids and stars must be positive; otherwise a warning is logged and null is returned
			// without searching.
			if (id <= 0 || star <= 0)
			{
				Console.Warning.WriteLine("SpellAdvancePropertyConfig Error!, id={0}, star={1}", id, star);
				return null;
			}
			
			var key = _sortedConfigKey;
			key.spell_id = id;
			key.spell_star = star;
			
			var cfgs = GetSortedConfigs();
			// When several entries share the same star and spell id, BinarySearch may return any
			// of them.
			int index = Array.BinarySearch(cfgs, key, SpellAdvancePropertyKeyComparer.Instance);
			if (index < 0)
			{
				Console.Warning.WriteLine("Invalid SpellAdvancePropertyKeyConfig = {0}", key);
				return null;
			}
			return cfgs[index];
		}
		public static SpellAdvancePropertyConfig.SpellAdvancePropertyKeyConfig[] GetSortedConfigs()
		{
			if (null == _sortedConfigs)
			{
				// The empty array is stored before loading, so after the first call the cache is
				// never rebuilt, even if no config was available then.
				_sortedConfigs = global::Unique.EmptyArray<global::Metadata.SpellAdvancePropertyConfig.SpellAdvancePropertyKeyConfig>.Instance;
				var config = global::Metadata.MetadataManager.Instance.GetConfig<global::Metadata.SpellAdvancePropertyConfig>(false);
				if (config != null)
				{
					SpellAdvancePropertyConfig.SpellAdvancePropertyKeyConfig[] keyConfigs = config.property_key_configs;
					if (keyConfigs != null)
					{
						// The sort works on the config's own array, so property_key_configs itself
						// is reordered.
						Array.Sort(keyConfigs, SpellAdvancePropertyKeyComparer.Instance);
						_sortedConfigs = keyConfigs;
					}
				}
			}
			
			return _sortedConfigs;
		}
		public override void Load(global::Unique.IO.IOctetsReader reader)
		{
			this.property_key_configs = new global::Metadata.SpellAdvancePropertyConfig.SpellAdvancePropertyKeyConfig[reader.ReadInt32()];
			for (int i = 0; i < this.property_key_configs.Length; i++)
			{
				if (reader.ReadBoolean())
				{
					this.property_key_configs[i] = (global::Metadata.SpellAdvancePropertyConfig.SpellAdvancePropertyKeyConfig)global::Metadata.MetaFactory.Create(10663);
					this.property_key_configs[i].Load(reader);
				}
			}
		}
		public override ushort GetMetadataType()
		{
			return 10662;
		}
	}
}
