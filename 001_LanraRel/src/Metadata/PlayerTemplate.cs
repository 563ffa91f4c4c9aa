/*
 * Holds each career's player data: default armor and weapon ids, per-level stats with passive
 * skill lists, and skill core ids. Static helpers fetch the template table once and cache it. They
 * pick the template whose id equals the career's integer value, then clamp a level into
 * level_stats or return the skill core array. Loading reads the defaults, the flag-guarded level
 * list, the skill core array and finally the id.
 */
using System;
using Unique.IO;
using Unique.Collections;

namespace Metadata
{

[global::Lua.Wrappable]
public sealed class PlayerTemplate : Template, ILoadable
{
	public sealed class Stat : IMetadata, ILoadable
	{
		public float max_health_point;
		public float max_magic_point;
		public float attack_point;
		public float armor_point;
		public float critical_hit_chance;
		public float critical_hit_damage;
		public float block_chance;
		public float block_damage;
		public float base_move_speed;
		public float current_move_speed;
		public float attack_speed;
		public float skill_cost_rate;
		public float skill_cool_speed;
		public float restore_health;
		public float restore_magic;
		public float attack_restore_health;
		public float attack_restore_magic;

		public float damage_bonus;
		public float damage_reduction;
		public float attack_restore_health_rate;

		public float element_fire;
		public float element_ice;
		public float element_lightning;

		public void Load(IOctetsReader reader)
		{
			// Twenty-three Single values are read in declared field order. Inserting a field
			// anywhere but its stream position shifts every stat after it.
			this.max_health_point = reader.ReadSingle();
			this.max_magic_point = reader.ReadSingle();
			this.attack_point = reader.ReadSingle();
			this.armor_point = reader.ReadSingle();
			this.critical_hit_chance = reader.ReadSingle();
			this.critical_hit_damage = reader.ReadSingle();
			this.block_chance = reader.ReadSingle();
			this.block_damage = reader.ReadSingle();
			this.base_move_speed = reader.ReadSingle();
			this.current_move_speed = reader.ReadSingle();
			this.attack_speed = reader.ReadSingle();
			this.skill_cost_rate = reader.ReadSingle();
			this.skill_cool_speed = reader.ReadSingle();
			this.restore_health = reader.ReadSingle();
			this.restore_magic = reader.ReadSingle();
			this.attack_restore_health = reader.ReadSingle();
			this.attack_restore_magic = reader.ReadSingle();
			this.damage_bonus = reader.ReadSingle();
			this.damage_reduction = reader.ReadSingle();
			this.attack_restore_health_rate = reader.ReadSingle();
			this.element_fire = reader.ReadSingle();
			this.element_ice = reader.ReadSingle();
			this.element_lightning = reader.ReadSingle();
		}

		public ushort GetMetadataType()
		{
			return MetaDataTableType.Stat;
		}
	}

	public sealed class LevelStat : IMetadata, ILoadable
	{
		public int level;
		/// <summary>
		/// Starts as a Stat with every field at zero rather than null. A level whose stat flag is
		/// false therefore still holds a usable object.
		/// </summary>
		public Stat stat = new Stat();
		public int[] passive_skills = new int[0] {};

		public void Load(IOctetsReader reader)
		{
			this.level = reader.ReadInt32();
			if(reader.ReadBoolean())
			{
				stat = (Stat)MetaFactory.Create(MetaDataTableType.Stat);
				stat.Load(reader);
			}

			// Passive skills have no presence flags: a count, then that many Int32 ids.
			this.passive_skills = new int[reader.ReadInt32()];
			for(int i=0; i<passive_skills.Length; ++i)
			{
				passive_skills[i] = reader.ReadInt32();
			}
		}

		public ushort GetMetadataType()
		{
			return MetaDataTableType.LevelStat;
		}
	}

	public int default_armor;
	public int default_weapon;
	public LevelStat[] level_stats = new LevelStat[0] {};
	public int[] skill_cores = new int[0] {};

	static TemplateTable _templateTable;
	
	/// <summary>
	/// A career id missing from the table falls back to the template stored under key 1. If the
	/// table could not be fetched, an error goes to standard error and null is returned. The as
	/// cast yields null when the stored entry is not a PlayerTemplate.
	/// </summary>
	public static PlayerTemplate GetCareerTemplate(Client.CareerType career)
	{
		// The table is fetched only while the cache is null. Once set, the same table is reused
		// for every later call of any of these helpers.
		if(_templateTable == null)
		{
			_templateTable = MetadataManager.Instance.GetTemplateTable<PlayerTemplate>(false);
		}

		if(_templateTable != null)
		{
			var id = (int)career;
			if(_templateTable.ContainsKey(id))
			{
				return _templateTable[id] as PlayerTemplate;
			}
			return _templateTable[1] as PlayerTemplate;
		}

		Console.Error.WriteLine("PlayerTempalte Error!");
		return null;
	}

	/// <summary>
	/// Maps a 1-based level to an index and clamps it to the list. With 50 entries, level 0 gives
	/// index 0, level 10 gives index 9 and level 60 gives index 49. Returns null when there is no
	/// template or the list is empty. It can also return null for a slot whose flag was false. The
	/// entries' level field is not consulted.
	/// </summary>
	public static LevelStat GetLevelStat(Client.CareerType career, int level)
	{
		PlayerTemplate t = GetCareerTemplate(career);
		if(t != null)
		{
			int len = t.level_stats.Length;
			if(len > 0)
			{
				if(level < 1)
				{
					return t.level_stats[0];
				}
				if (level > len)
				{
					return t.level_stats[len - 1];
				}

				return t.level_stats[level - 1];
			}
		}

		return null;
	}

	public static int[] GetSkillCoreIDs(Client.CareerType career)
	{
		PlayerTemplate t = GetCareerTemplate(career);
		if(t != null)
		{
			// Returns the template's own array, not a copy. Changes made by a caller alter the
			// loaded data for every later caller.
			return t.skill_cores;
		}
		return null;
	}

	public override void Load(IOctetsReader reader)
	{
		this.default_armor = reader.ReadInt32();
		this.default_weapon = reader.ReadInt32();
		
		// Slots whose flag is false stay null, and GetLevelStat can hand such a null back.
		this.level_stats = new LevelStat[reader.ReadInt32()];
		for(int i=0; i<level_stats.Length; ++i)
		{
			if(reader.ReadBoolean())
			{
				level_stats[i] = (LevelStat)MetaFactory.Create(MetaDataTableType.LevelStat);
				level_stats[i].Load(reader);
			}
		}

		this.skill_cores = new int[reader.ReadInt32()];
		for (int i = 0; i < skill_cores.Length; ++i)
		{
			skill_cores[i] = reader.ReadInt32();
		}

		// The id is read after the skill core array, so both lists must be consumed before it.
		this.id = reader.ReadInt32();
	}

	public override ushort GetMetadataType()
	{
		return MetaDataTableType.PlayerTemplate;
	}
}

}
