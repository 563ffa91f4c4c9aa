/*
 * Weapon item template built on EquipItemTemplate. It adds the weapon type, normal attack skills,
 * a weapon power skill and level, a random damage range and a link to a WeaponItemModelTemplate.
 * The four model getters follow that link through MetadataManager on each call and fall back to a
 * shared empty ModelInfo when the link is 0 or does not resolve. Load reads the weapon fields,
 * then the inherited equipment fields, then the shared item fields and id, and finally the damage
 * range.
 */
using System.IO;

using UnityEngine;

using Unique;
using Unique.IO;
using Lua;

using Vec3 = UnityEngine.Vector3;

namespace Metadata
{
    public sealed class WeaponItemTemplate : EquipItemTemplate , ILoadable
    {
        public WeaponItemTemplate()
        {

        }

        public int weapon_type;
        /// <summary>
        /// Load replaces this four-element default with an array whose length comes from the
        /// record.
        /// </summary>
        public int[] normal_attack_skills = new int[4];
        
        public int weapon_power_skill;
        public int weapon_power_skill_level;

        /// <summary>
        /// The damage bounds are held as AttributeValueFloat and exposed as float properties that
        /// convert on every get and set.
        /// </summary>
        private AttributeValueFloat _min_random_damage;
        [Export(ExportFlags.PROPERTY)]
        public float min_random_damage
        {
            get { return _min_random_damage; }
            set { _min_random_damage = value; }
        }

        private AttributeValueFloat _max_random_damage;
        [Export(ExportFlags.PROPERTY)]
        public float max_random_damage
        {
            get { return _max_random_damage; }
            set { _max_random_damage = value; }
        }

        /// <summary>
        /// Id of a WeaponItemModelTemplate. A value of 0 means none, and the getters then return
        /// the empty defaults.
        /// </summary>
        public int weapon_model_template;

        /// <summary>
        /// Example: weapon_model_template 0 returns _empty_model_info1 without a lookup, and a
        /// nonzero id with no matching template lands there too. The lookup is repeated on each
        /// call; nothing is cached on this instance.
        /// </summary>
        public ModelInfo GetMaleLeftHandModel()
        {
            if (weapon_model_template != 0)
            {
                WeaponItemModelTemplate template = MetadataManager.Instance.GetTemplate<WeaponItemModelTemplate>(weapon_model_template);
                if(template != null)
                {
                    return template.male_left_hand_model;
                }
            }
            return _empty_model_info1;
        }
        public ModelInfo GetMaleRightHandModel()
        {
            if (weapon_model_template != 0)
            {
                WeaponItemModelTemplate template = MetadataManager.Instance.GetTemplate<WeaponItemModelTemplate>(weapon_model_template);
                if (template != null)
                {
                    return template.male_right_hand_model;
                }
            }
            return _empty_model_info2;
        }

        public ModelInfo GetFemaleLeftHandModel()
        {
            if (weapon_model_template != 0)
            {
                WeaponItemModelTemplate template = MetadataManager.Instance.GetTemplate<WeaponItemModelTemplate>(weapon_model_template);
                if (template != null)
                {
                    return template.female_left_hand_model;
                }
            }
            return _empty_model_info3;
        }
        public ModelInfo GetFemaleRightHandModel()
        {
            if (weapon_model_template != 0)
            {
                WeaponItemModelTemplate template = MetadataManager.Instance.GetTemplate<WeaponItemModelTemplate>(weapon_model_template);
                if (template != null)
                {
                    return template.female_right_hand_model;
                }
            }
            return _empty_model_info4;
        }

        /// <summary>
        /// These are shared by every weapon without a model template, so a caller that changes one
        /// changes the fallback for all weapons. Each hand and sex has its own instance.
        /// </summary>
        private static ModelInfo _empty_model_info1 = new ModelInfo();
        private static ModelInfo _empty_model_info2 = new ModelInfo();
        private static ModelInfo _empty_model_info3 = new ModelInfo();
        private static ModelInfo _empty_model_info4 = new ModelInfo();
        

        /// <summary>
        /// Placement of one model: model and bone strings, position and rotation vectors, a scale,
        /// and a gfx string with its own bone.
        /// </summary>
        public sealed class ModelInfo : IMetadata , ILoadable
        {
            public ModelInfo()
            {

            }

						public string model;
						public string bone;
            public Vec3 position;
            public Vec3 rotation;
						public float scale;
						public string gfx;
						public string gfx_bone;

            /// <summary>
            /// Reads two strings, two Vector3 values, a float and two more strings. The record must
            /// store them in this order.
            /// </summary>
            public void Load(IOctetsReader reader)
            {
                this.model = reader.ReadString();
                this.bone = reader.ReadString();
                this.position = reader.ReadVector3();
                this.rotation = reader.ReadVector3();
                this.scale = reader.ReadSingle();
                this.gfx = reader.ReadString();
                this.gfx_bone = reader.ReadString();
            }

            public ushort GetMetadataType()
            {
                return 10781;
            }

        }

			public override void Load(IOctetsReader reader) 
			{
							this.weapon_type = reader.ReadInt32();
							// Count-prefixed with no per-element flags, unlike the stats below.
							this.normal_attack_skills = new int[reader.ReadInt32()];
					for (int i = 0; i < this.normal_attack_skills.Length; i++)
					{
							this.normal_attack_skills[i] = reader.ReadInt32();
					}
							this.weapon_power_skill = reader.ReadInt32();
							this.weapon_power_skill_level = reader.ReadInt32();
							this.weapon_model_template = reader.ReadInt32();
							this.equip_type = reader.ReadInt32();
							this.equip_location = reader.ReadInt32();
							// Each stat slot has a presence flag, and a false flag leaves the slot
							// null. 10221 is the factory code for the Stat type in scope here.
							this.stats = new Stat[reader.ReadInt32()];
					for (int i = 0; i < this.stats.Length; i++)
					{
								  if (reader.ReadBoolean()) 
							{
							this.stats[i] = (Stat)MetaFactory.Create(10221);
							this.stats[i].Load(reader);
						}
					}
							this.passive_skills = new int[reader.ReadInt32()];
					for (int i = 0; i < this.passive_skills.Length; i++)
					{
							this.passive_skills[i] = reader.ReadInt32();
					}
							this.random_property_id = reader.ReadInt32();
							this.item_set_id = reader.ReadInt32();
							this.max_durability = reader.ReadInt32();
							this.socket_max = reader.ReadInt32();
							// The three refine stat pairs are read as type then value. The props
							// template instead reads its stat values separately at the end.
							this.refine_stat_type1 = reader.ReadInt32();
							this.refine_stat_value1 = reader.ReadSingle();
							this.refine_stat_type2 = reader.ReadInt32();
							this.refine_stat_value2 = reader.ReadSingle();
							this.refine_stat_type3 = reader.ReadInt32();
							this.refine_stat_value3 = reader.ReadSingle();
							this.enchant_type = reader.ReadInt32();
							this.heirloom = reader.ReadBoolean();
							this.equip_grade = reader.ReadInt32();
							this.usable = reader.ReadBoolean();
							this.name.text = reader.ReadString();
							this.description.text = reader.ReadString();
							this.item_type = reader.ReadInt32();
							this.icon_texture_path = reader.ReadString();
							this.model_path = reader.ReadString();
							this.loot_model_path = reader.ReadString();
							this.quality = reader.ReadInt32();
							this.buying_price = reader.ReadInt32();
							this.sellable = reader.ReadBoolean();
							this.selling_price = reader.ReadInt32();
							this.selling_price_type = reader.ReadInt32();
							this.career_mask = reader.ReadInt32();
							this.required_level = reader.ReadInt32();
							this.item_level = reader.ReadInt32();
							this.pile_limit = reader.ReadInt32();
							this.experience_multiplier = reader.ReadSingle();
							this.source_description.text = reader.ReadString();
							this.id = reader.ReadInt32();
							// The damage bounds follow the id at the very end and go through the
							// property setters.
							this.min_random_damage = reader.ReadSingle();
							this.max_random_damage = reader.ReadSingle();
    		}

        public override ushort GetMetadataType()
        {
            return 10780;
        }

    }

}
