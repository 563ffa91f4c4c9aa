/*
 * Deserializes one arena robot profile: a rank range, career and level, a block of twenty float
 * combat stats, a variable-length skill core list, equipment and pet settings, two power values,
 * and finally the entry id. Every value comes from one sequential reader, so the order of reads in
 * Load is the data format.
 */
using UnityEngine;
using Unique.IO;

namespace Metadata
{
    public sealed class ArenaRobotTemplate : Template
    {
        public int rank_min;
        public int rank_max;
        public int career;
        public int level;
        public float max_health_point;
        public float max_magic_point;
        public float attack_point;
        public float armor_point;
        public float critical_hit_chance;
        public float critical_hit_damage;
        public float block_chance;
        public float block_damage;
        public float move_speed;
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
        public int[] skill_cores;
        public int armor;
        public int weapon;
        public int pet_group;
        public int pet_level;
        public int pet_quality;
        public int pet_gradation;
        public float player_power;
        public float pet_power;

        /// <summary>
        /// Only stores values; no range or stat validation happens here, so rank_min above rank_max
        /// or negative stats pass through unchanged.
        /// </summary>
        public override void Load(IOctetsReader reader)
        {
            rank_min = reader.ReadInt32();
            rank_max = reader.ReadInt32();
            career = reader.ReadInt32();
            level = reader.ReadInt32();
            // The twenty stat floats run from max_health_point to attack_restore_health_rate in
            // exactly this order; inserting or moving one misreads every later stat and all the
            // fields after them.
            max_health_point = reader.ReadSingle();
            max_magic_point = reader.ReadSingle();
            attack_point = reader.ReadSingle();
            armor_point = reader.ReadSingle();
            critical_hit_chance = reader.ReadSingle();
            critical_hit_damage = reader.ReadSingle();
            block_chance = reader.ReadSingle();
            block_damage = reader.ReadSingle();
            move_speed = reader.ReadSingle();
            current_move_speed = reader.ReadSingle();
            attack_speed = reader.ReadSingle();
            skill_cost_rate = reader.ReadSingle();
            skill_cool_speed = reader.ReadSingle();
            restore_health = reader.ReadSingle();
            restore_magic = reader.ReadSingle();
            attack_restore_health = reader.ReadSingle();
            attack_restore_magic = reader.ReadSingle();
            damage_bonus = reader.ReadSingle();
            damage_reduction = reader.ReadSingle();
            attack_restore_health_rate = reader.ReadSingle();
            // The skill core count is read first and sizes the array; a count of zero yields an
            // empty array and the loop reads nothing, so armor follows directly.
            skill_cores = new int[reader.ReadInt32()];
            for (int i = 0; i < skill_cores.Length; i++)
            {
                skill_cores[i] = reader.ReadInt32();
            }
            armor = reader.ReadInt32();
            weapon = reader.ReadInt32();
            pet_group = reader.ReadInt32();
            pet_level = reader.ReadInt32();
            pet_quality = reader.ReadInt32();
            pet_gradation = reader.ReadInt32();
            // The two power values are floats read after the six equipment and pet integers, and
            // the id comes last.
            player_power = reader.ReadSingle();
            pet_power = reader.ReadSingle();
            id = reader.ReadInt32();
        }
        public override ushort GetMetadataType()
        {
            return 10053;
        }
    }
}
