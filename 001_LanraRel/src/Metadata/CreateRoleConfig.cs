/*
 * Describes the character-creation scene read from a binary stream: camera and acting timings,
 * transform slots, and one entry per career holding default gear, movement values, icons and
 * per-gender actions. Load reads every field in a fixed order, wraps each nested object in a
 * presence flag, and replaces the initial arrays with arrays sized by the stream. The query
 * methods map a career type to a slot from 0 to 3, then walk down into gender, icon or transform
 * entries, returning empty strings or null when an index falls outside the range they check. Load
 * must run before any query, since the lookups index into the loaded arrays.
 */
using System;
using Unique.IO;
using UnityEngine;
using Client;
using Unique;

namespace Metadata
{
    [Serializable]
    public sealed class CreateRoleConfig : Config
    {
        /// <summary>
        /// Read as the first two singles of the stream, in this order; no method in this type reads
        /// them.
        /// </summary>
        public float camera_moving_time;
        public float render_acting_time;
        /// <summary>
        /// The initial sizes of 3, 3 and 4 hold only until Load, which swaps in arrays whose
        /// lengths come from the stream.
        /// </summary>
        public TransformConfig[] select_position_configs = new TransformConfig[3];
        public TransformConfig[] subsidiary_position_configs = new TransformConfig[3];
        /// <summary>
        /// GetCreateCareerConfig indexes this array: slot 0 is Emberblade, 1 Kitsune, 2 Engineer
        /// and 3 Doll.
        /// </summary>
        public CreateCareerConfig[] career_configs = new CreateCareerConfig[4];

        /// <summary>
        /// One action choice: a weight that GetPokeActionName passes to the random pick, and a list
        /// of names. The lookups in this class read only the first name.
        /// </summary>
        [Serializable]
        public sealed class CreateActionConfig : IMetadata, ILoadable
        {
            public int weight;
            public string[] action_name;

            public void Load(IOctetsReader reader)
            {
                weight = reader.ReadInt32();
                // The name count comes before the names; a count of zero gives an empty array,
                // which the lookups treat as no action.
                action_name = new string[reader.ReadInt32()];
                for (var i = 0; i < action_name.Length; ++i)
                {
                    action_name[i] = reader.ReadString();
                }
            }

            public ushort GetMetadataType()
            {
                return (ushort)MetadataType.CreateRoleConfigDef_createActionConfig;
            }
        }

        /// <summary>
        /// An atlas path and sprite name pair, read in that order.
        /// </summary>
        [Serializable]
        public sealed class IconConfig : IMetadata, ILoadable
        {
            public string icon_atlas_path;
            public string icon_sprite_name;

            public void Load(IOctetsReader reader)
            {
                icon_atlas_path = reader.ReadString();
                icon_sprite_name = reader.ReadString();
            }

            public ushort GetMetadataType()
            {
                return (ushort)MetadataType.CreateRoleConfigDef_iConfig;
            }
        }

        /// <summary>
        /// Per-gender data: an optional start action, weighted poke actions, and head icons indexed
        /// by the look value in GetRoleIcon.
        /// </summary>
        [Serializable]
        public sealed class GenderConfig : IMetadata, ILoadable
        {
            public CreateActionConfig start_action;
            public CreateActionConfig[] poke_actions;
            /// <summary>
            /// Sized 3 to match the look range of 0 to 2 that GetRoleIcon accepts, but Load
            /// replaces it with an array of the stream's length.
            /// </summary>
            public IconConfig[] head_icon = new IconConfig[3];

            public void Load(IOctetsReader reader)
            {
                // The start action has no count prefix, only a presence flag. When the flag is
                // false, start_action stays null and GetStartActionName returns an empty string.
                if (reader.ReadBoolean())
                {
                    start_action = (CreateActionConfig)MetaFactory.Create((ushort)MetadataType.CreateRoleConfigDef_createActionConfig);
                    start_action.Load(reader);
                }
                poke_actions = new CreateActionConfig[reader.ReadInt32()];
                for (var i = 0; i < poke_actions.Length; ++i)
                {
                    if (reader.ReadBoolean())
                    {
                        poke_actions[i] = (CreateActionConfig)MetaFactory.Create((ushort)MetadataType.CreateRoleConfigDef_createActionConfig);
                        poke_actions[i].Load(reader);
                    }
                }
                head_icon = new IconConfig[reader.ReadInt32()];
                for (var i = 0; i < head_icon.Length; ++i)
                {
                    if (reader.ReadBoolean())
                    {
                        head_icon[i] = (IconConfig)MetaFactory.Create((ushort)MetadataType.CreateRoleConfigDef_iConfig);
                        head_icon[i].Load(reader);
                    }
                }
            }

            public ushort GetMetadataType()
            {
                return (ushort)MetadataType.CreateRoleConfigDef_genderConfig;
            }
        }

        /// <summary>
        /// Per-career creation data. Load reads two ints, two singles, two optional icons, then the
        /// gender and position arrays, in that order.
        /// </summary>
        [Serializable]
        public sealed class CreateCareerConfig : IMetadata, ILoadable
        {
            public int default_armor_id;
            public int default_weapon_id;
            public float player_move_speed;
            public float player_start_time;
            public IconConfig career_icon;
            public IconConfig career_flag_icon;
            public GenderConfig[] gender_config = new GenderConfig[2];
            public TransformConfig[] create_position_configs = new TransformConfig[4];

            public void Load(IOctetsReader reader)
            {
                default_armor_id = reader.ReadInt32();
                default_weapon_id = reader.ReadInt32();
                player_move_speed = reader.ReadSingle();
                player_start_time = reader.ReadSingle();
                if (reader.ReadBoolean())
                {
                    career_icon = (IconConfig)MetaFactory.Create((ushort)MetadataType.CreateRoleConfigDef_iConfig);
                    career_icon.Load(reader);
                }
                if (reader.ReadBoolean())
                {
                    career_flag_icon = (IconConfig)MetaFactory.Create((ushort)MetadataType.CreateRoleConfigDef_iConfig);
                    career_flag_icon.Load(reader);
                }
                gender_config = new GenderConfig[reader.ReadInt32()];
                for (var i = 0; i < gender_config.Length; ++i)
                {
                    if (reader.ReadBoolean())
                    {
                        gender_config[i] = (GenderConfig)MetaFactory.Create((ushort)MetadataType.CreateRoleConfigDef_genderConfig);
                        gender_config[i].Load(reader);
                    }
                }
                create_position_configs = new TransformConfig[reader.ReadInt32()];
                for (var i = 0; i < create_position_configs.Length; ++i)
                {
                    if (reader.ReadBoolean())
                    {
                        create_position_configs[i] = (TransformConfig)MetaFactory.Create((ushort)MetadataType.CreateRoleConfigDef_transformConfig);
                        create_position_configs[i].Load(reader);
                    }
                }
            }

            public ushort GetMetadataType()
            {
                return (ushort)MetadataType.CreateRoleConfigDef_createCareerConfig;
            }
        }

        /// <summary>
        /// A named placement: a label string followed by position, Euler angle and scale vectors,
        /// read in that order.
        /// </summary>
        [Serializable]
        public sealed class TransformConfig : IMetadata, ILoadable
        {
            public string text;
            public Vector3 position;
            public Vector3 eularangles;
            public Vector3 scale;

            public void Load(IOctetsReader reader)
            {
                text = reader.ReadString();
                position = reader.ReadVector3();
                eularangles = reader.ReadVector3();
                scale = reader.ReadVector3();
            }

            public ushort GetMetadataType()
            {
                return (ushort)MetadataType.CreateRoleConfigDef_transformConfig;
            }
        }

        /// <summary>
        /// Maps the four listed careers to slots 0 to 3 and sends any other value to slot 0. The
        /// result is null when that slot's presence flag was false, which is why callers test for
        /// null.
        /// </summary>
        public CreateCareerConfig GetCreateCareerConfig(CareerType careerType)
        {
            switch (careerType)
            {
                case CareerType.Emberblade:
                    return career_configs[0];
                case CareerType.Kitsune:
                    return career_configs[1];
                case CareerType.Engineer:
                    return career_configs[2];
                case CareerType.Doll:
                    return career_configs[3];
            }
            return career_configs[0];
        }

        /// <summary>
        /// Sets both outputs to empty strings first, so every early exit leaves them empty. look
        /// must be 0, 1 or 2; any other value returns at once. Only Male and Female fill the
        /// outputs. Both branches read the same path, using genderType's offset from Male as the
        /// gender index, so Male reads index 0.
        /// </summary>
        public void GetRoleIcon(out string iconpath, out string iconname, CareerType careerType, GenderType genderType, int look)
        {
            iconpath = string.Empty;
            iconname = string.Empty;
            if (look < 0 || look >= 3)
            {
                return;
            }
            CreateCareerConfig config = this.GetCreateCareerConfig(careerType);
            int uGenderType = (genderType - GenderType.Male);
            if (config != null)
            {
                if (genderType == GenderType.Male)
                {
                    iconpath = config.gender_config[uGenderType].head_icon[look].icon_atlas_path;
                    iconname = config.gender_config[uGenderType].head_icon[look].icon_sprite_name;
                }
                else if (genderType == GenderType.Female)
                {
                    iconpath = config.gender_config[uGenderType].head_icon[look].icon_atlas_path;
                    iconname = config.gender_config[uGenderType].head_icon[look].icon_sprite_name;
                }
            }
        }

        public void GetCareerIcon(out string iconpath, out string iconname, CareerType careerType)
        {
            iconpath = string.Empty;
            iconname = string.Empty;
            // Both outputs start empty and stay empty when the career slot is null; otherwise they
            // take the career icon's atlas path and sprite name.
            CreateCareerConfig config = this.GetCreateCareerConfig(careerType);
            if (config != null)
            {
                iconpath = config.career_icon.icon_atlas_path;
                iconname = config.career_icon.icon_sprite_name;
            }
        }

        public void GetCareerFlagIcon(out string iconpath, out string iconname, CareerType careerType)
        {
            iconpath = string.Empty;
            iconname = string.Empty;
            // Follows the same flow as GetCareerIcon but reads career_flag_icon.
            CreateCareerConfig config = this.GetCreateCareerConfig(careerType);
            if (config != null)
            {
                iconpath = config.career_flag_icon.icon_atlas_path;
                iconname = config.career_flag_icon.icon_sprite_name;
            }
        }

        /// <summary>
        /// Maps Male to 0, Female to 1 and any other gender to 0. Returns the first name of that
        /// gender's start action, or an empty string when there is no start action or it has no
        /// names.
        /// </summary>
        public string GetStartActionName(CareerType careerType, GenderType genderType)
        {
            string ret = string.Empty;
            CreateCareerConfig config = this.GetCreateCareerConfig(careerType);
            int uGenderType = 0;
            switch (genderType)
            {
                case GenderType.Male:
                    uGenderType = 0;
                    break;
                case GenderType.Female:
                    uGenderType = 1;
                    break;
                default:
                    uGenderType = 0;
                    break;
            }
            var act = config.gender_config[uGenderType].start_action;
            if (act != null && act.action_name.Length > 0)
            {
                ret = act.action_name[0];
            }
            return ret;
        }

        /// <summary>
        /// Collects every poke action's weight in array order, so the index returned by
        /// RandomUtility.Random lines up with poke_actions. For example, with three actions the
        /// weights list has three entries and index 2 picks the third action. Returns that action's
        /// first name, or an empty string when there are no poke actions, the index is negative, or
        /// the chosen action is null or has no names.
        /// </summary>
        public string GetPokeActionName(CareerType careerType, GenderType genderType)
        {
            string ret = string.Empty;
            CreateCareerConfig config = this.GetCreateCareerConfig(careerType);
            // The gender index is the offset from Male, unlike the explicit mapping in
            // GetStartActionName.
            int uGenderType = (genderType - GenderType.Male);
            if (config.gender_config[uGenderType].poke_actions.Length > 0)
            {
                System.Collections.Generic.List<int> weights = new System.Collections.Generic.List<int>();
                for (var i = 0; i < config.gender_config[uGenderType].poke_actions.Length; ++i)
                {
                    weights.Add(config.gender_config[uGenderType].poke_actions[i].weight);
                }
                int index = RandomUtility.Random(weights);
                if (index >= 0)
                {
                    var act = config.gender_config[uGenderType].poke_actions[index];
                    if (act != null && act.action_name.Length > 0)
                    {
                        ret = act.action_name[0];
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Returns the select-scene slot at createObjectType, or null when the index is negative or
        /// past the loaded length. A slot inside the range can itself be null.
        /// </summary>
        public TransformConfig GetSelectRoleTransformConfig(int createObjectType)
        {
            if (createObjectType < this.select_position_configs.Length && createObjectType >= 0)
            {
                return this.select_position_configs[createObjectType];
            }
            return null;
        }

        /// <summary>
        /// Resolves the career slot first, then checks createObjectType against that career's
        /// position array. Returns null for a missing career or an out-of-range index.
        /// </summary>
        public TransformConfig GetCreateRoleTransformConfig(CareerType careerType, int createObjectType)
        {
            CreateCareerConfig config = this.GetCreateCareerConfig(careerType);
            if (config != null)
            {
                if (createObjectType < config.create_position_configs.Length && createObjectType >= 0)
                {
                    return config.create_position_configs[createObjectType];
                }
            }
            return null;
        }

        /// <summary>
        /// Reading order: two singles, then the select, subsidiary and career arrays. Each array is
        /// a count followed by one presence flag per slot, with the object's own fields right after
        /// a true flag. Changing this order shifts every later read.
        /// </summary>
        public override void Load(IOctetsReader reader)
        {
            camera_moving_time = reader.ReadSingle();
            render_acting_time = reader.ReadSingle();
            select_position_configs = new TransformConfig[reader.ReadInt32()];
            for (var i = 0; i < select_position_configs.Length; ++i)
            {
                if (reader.ReadBoolean())
                {
                    select_position_configs[i] = (TransformConfig)MetaFactory.Create((ushort)MetadataType.CreateRoleConfigDef_transformConfig);
                    select_position_configs[i].Load(reader);
                }
            }
            subsidiary_position_configs = new TransformConfig[reader.ReadInt32()];
            for (var i = 0; i < subsidiary_position_configs.Length; ++i)
            {
                if (reader.ReadBoolean())
                {
                    subsidiary_position_configs[i] = (TransformConfig)MetaFactory.Create((ushort)MetadataType.CreateRoleConfigDef_transformConfig);
                    subsidiary_position_configs[i].Load(reader);
                }
            }
            career_configs = new CreateCareerConfig[reader.ReadInt32()];
            for (var i = 0; i < career_configs.Length; ++i)
            {
                if (reader.ReadBoolean())
                {
                    career_configs[i] = (CreateCareerConfig)MetaFactory.Create((ushort)MetadataType.CreateRoleConfigDef_createCareerConfig);
                    career_configs[i].Load(reader);
                }
            }
        }

        public override ushort GetMetadataType()
        {
            return (ushort)MetadataType.CreateRoleConfigDef;
        }
    }
}
