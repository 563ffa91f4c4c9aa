/*
 * Reads a pet template: scalar fields, an integer AI list, three optional nested blocks
 * (PetStatMulti, PetPentagon and LabelGroup), then the id last. Each nested class reads its own
 * fixed layout. Each also reports the code that Load passes to MetaFactory.Create to build it, so
 * 10530, 10529 and 10528 are tied to those Create calls. Load drives the whole sequence; the
 * nested classes are only read from inside it here.
 */
using System.Collections.Generic;
using Unique.IO;

namespace Metadata
{
    public sealed class PetTemplate : Template, ILoadable
    {
        public string name;
        public int pet_career;
        public int quality;
        public int pet_res_id;
        public bool appear;
        /// <summary>
        /// Starts with a capacity of 4. Load clears and refills the list, so its size comes from
        /// the count in the stream, not from this capacity.
        /// </summary>
        public List<int> ai_list = new List<int>(4);
        public PetStatMulti multi;
        public PetPentagon pentagon;
        public LabelGroup label_group;

        /// <summary>
        /// Holds twenty-seven multiplier floats, read in exact declaration order with no count or
        /// flags, so the stream must carry all 27 values.
        /// </summary>
        public sealed class PetStatMulti : IMetadata, ILoadable
        {
            public float max_health_point_multi;
            public float max_magic_point_multi;
            public float attack_point_multi;
            public float armor_point_multi;
            public float critical_hit_chance_multi;
            public float critical_hit_damage_multi;
            public float block_chance_multi;
            public float block_damage_multi;
            public float base_move_speed_multi;
            public float current_move_speed_multi;
            public float attack_speed_multi;
            public float skill_cost_rate_multi;
            public float skill_cool_speed_multi;
            public float restore_health_multi;
            public float restore_magic_multi;
            public float attack_restore_health_multi;
            public float attack_restore_magic_multi;
            public float damage_bonus_multi;
            public float damage_reduction_multi;
            public float attack_restore_health_rate_multi;
            public float critical_hit_chance_rating_multi;
            public float critical_hit_damage_rating_multi;
            public float block_chance_rating_multi;
            public float block_damage_rating_multi;
            public float attack_speed_rating_multi;
            public float attack_point_rating_multi;
            public float attack_restore_health_rating_multi;

            public void Load(Unique.IO.IOctetsReader reader)
            {
                // The first value fills max_health_point_multi and the last fills
                // attack_restore_health_rating_multi. A new field needs its read inserted at the
                // matching place.
                max_health_point_multi = reader.ReadSingle();
                max_magic_point_multi = reader.ReadSingle();
                attack_point_multi = reader.ReadSingle();
                armor_point_multi = reader.ReadSingle();
                critical_hit_chance_multi = reader.ReadSingle();
                critical_hit_damage_multi = reader.ReadSingle();
                block_chance_multi = reader.ReadSingle();
                block_damage_multi = reader.ReadSingle();
                base_move_speed_multi = reader.ReadSingle();
                current_move_speed_multi = reader.ReadSingle();
                attack_speed_multi = reader.ReadSingle();
                skill_cost_rate_multi = reader.ReadSingle();
                skill_cool_speed_multi = reader.ReadSingle();
                restore_health_multi = reader.ReadSingle();
                restore_magic_multi = reader.ReadSingle();
                attack_restore_health_multi = reader.ReadSingle();
                attack_restore_magic_multi = reader.ReadSingle();
                damage_bonus_multi = reader.ReadSingle();
                damage_reduction_multi = reader.ReadSingle();
                attack_restore_health_rate_multi = reader.ReadSingle();
                critical_hit_chance_rating_multi = reader.ReadSingle();
                critical_hit_damage_rating_multi = reader.ReadSingle();
                block_chance_rating_multi = reader.ReadSingle();
                block_damage_rating_multi = reader.ReadSingle();
                attack_speed_rating_multi = reader.ReadSingle();
                attack_point_rating_multi = reader.ReadSingle();
                attack_restore_health_rating_multi = reader.ReadSingle();
            }

            public ushort GetMetadataType()
            {
                return 10530;
            }
        }

        /// <summary>
        /// Holds five integers, read in declaration order from health to support, with type code
        /// 10529.
        /// </summary>
        public sealed class PetPentagon : IMetadata, ILoadable
        {
            public int health;
            public int attack;
            public int attack_speed;
            public int range;
            public int support;

            public void Load(Unique.IO.IOctetsReader reader)
            {
                health = reader.ReadInt32();
                attack = reader.ReadInt32();
                attack_speed = reader.ReadInt32();
                range = reader.ReadInt32();
                support = reader.ReadInt32();
            }

            public ushort GetMetadataType()
            {
                return 10529;
            }
        }

        /// <summary>
        /// Alternates an integer with a LocaleText three times, then holds two LocaleText
        /// descriptions. Each string is stored through the field's text member.
        /// </summary>
        public sealed class LabelGroup : IMetadata, ILoadable
        {
            public int one_word1;
            public LocaleText two_words1;
            public int one_word2;
            public LocaleText two_words2;
            public int one_word3;
            public LocaleText two_words3;
            public LocaleText description1;
            public LocaleText description2;

            /// <summary>
            /// Reads in strict alternation, integer then string, three times, then description1 and
            /// description2: eight reads in all.
            /// </summary>
            public void Load(Unique.IO.IOctetsReader reader)
            {
                one_word1 = reader.ReadInt32();
                two_words1.text = reader.ReadString();
                one_word2 = reader.ReadInt32();
                two_words2.text = reader.ReadString();
                one_word3 = reader.ReadInt32();
                two_words3.text = reader.ReadString();
                description1.text = reader.ReadString();
                description2.text = reader.ReadString();
            }

            public ushort GetMetadataType()
            {
                return 10528;
            }
        }

        /// <summary>
        /// Reads in this order: name, pet_career, quality, pet_res_id, appear, the AI list, the
        /// three flagged blocks, then id.
        /// </summary>
        public override void Load(Unique.IO.IOctetsReader reader)
        {
            name = reader.ReadString();
            pet_career = reader.ReadInt32();
            quality = reader.ReadInt32();
            pet_res_id = reader.ReadInt32();
            appear = reader.ReadBoolean();

            // The AI list has a count but no per-item flags, so count 2 reads exactly two raw
            // integers.
            int count = reader.ReadInt32();
            if (ai_list == null)
                ai_list = new List<int>(count);
            else
                ai_list.Clear();
            for (int i = 0; i < count; i++)
            {
                // The default is added first and then overwritten, so ai_list[i] exists before the
                // assignment.
                ai_list.Add(default(int));
                ai_list[i] = (reader.ReadInt32());
            }

            // Each nested block is preceded by a presence flag. When the flag is false nothing is
            // assigned, and the field keeps its previous value (null on a fresh instance). When it
            // is true, a new object is built through MetaFactory instead of reusing the old one.
            if (reader.ReadBoolean())
            {
                multi = MetaFactory.Create(10530) as PetStatMulti;
                multi.Load(reader);
            }

            if (reader.ReadBoolean())
            {
                pentagon = MetaFactory.Create(10529) as PetPentagon;
                pentagon.Load(reader);
            }

            if (reader.ReadBoolean())
            {
                label_group = MetaFactory.Create(10528) as LabelGroup;
                label_group.Load(reader);
            }

            // id follows the last nested block, so any change to a nested layout shifts where id
            // is read.
            id = reader.ReadInt32();
        }

        public override ushort GetMetadataType()
        {
            return 10527;
        }
    }
}
