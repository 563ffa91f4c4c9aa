/*
 * Describes one close-up animation: playback settings, screen fades, effect switches, a root
 * position and rotation, and an array of units. Load fills every field from a reader in one fixed
 * order, creates each present unit with the fixed code 10040, and reads the inherited id last.
 * ConvertToAnimData copies everything onto a new Anim.AnimTemplate. Along the way it casts stored
 * integers to Anim enums, turns the effect switches into 1 or 0, and converts each unit in place
 * while keeping null slots null.
 */
namespace Metadata
{
    using System.IO;
    using Unique.IO;
    
    /// <summary>
    /// 特写模板
    /// 
    /// 一个模板对应一个特写动画
    /// </summary>
    public sealed partial class AnimTemplateMetadata:Template, global::Metadata.ILoadable
    {
        public string name;

        public string resource;

        public bool use_once_always;

        /// <summary>
        /// The default of -1 has every bit set; Load overwrites this field and the other defaulted
        /// ones, so defaults only hold on instances that never load.
        /// </summary>
        public int difficulty_mask = -1;

        public string start_unit_guid;

        public bool stick_to_start_unit = true;

        public int frame_rate = 30;

        public float time_span = 1;

        /// <summary>
        /// 始终启用Letterbox模式
        /// </summary>
        public bool always_enable_letterbox = true;

        /// <summary>
        /// 始终隐藏UI
        /// </summary>
        public bool always_hide_ui = true;

        /// <summary>
        /// 是否暂停战斗
        /// </summary>
        public bool pause_fight = true;

        public float camera_time_before;

        public float camera_time_after;

        public bool allow_multi_instances;

        public bool enable_screen_fade_before_anim;

        public UnityEngine.Color screen_fade_before_anim;

        public bool enable_screen_fade_after_anim;

        public UnityEngine.Color screen_fade_after_anim;

        public bool play_once;

        /// <summary>
        /// Defaults to -1 and is copied unchanged, so any meaning of a negative value lies with the
        /// runtime template.
        /// </summary>
        public float skip_time = -1f;

        /// <summary>
        /// Stored as an int and cast to Anim.AnimTickType on conversion; the cast does not check
        /// that the value is a defined member.
        /// </summary>
        public int ticking_type;

        public int hideOthersflag;

        public int setAudioflag = -1;

        /// <summary>
        /// Cast to Anim.AnimSkipType in the same unchecked way.
        /// </summary>
        public int anim_skip_type;

        public UnityEngine.Vector3 position = UnityEngine.Vector3.zero;

        public UnityEngine.Vector3 euler_angles = UnityEngine.Vector3.zero;

        /// <summary>
        /// A slot is null where its presence flag in the stream was false.
        /// </summary>
        public AnimUnitMetadata[] units;

        /// <summary>
        /// These six switches become ints on the runtime template: 1 for true and 0 for false.
        /// </summary>
        public bool enable_bloom;

        public bool enable_color_correction;

        public bool enable_screen_fade;

        public bool enable_vignetting;

        public bool enable_invert_color;

        public bool enable_radial_blur;


        /// <summary>
        /// Requires units to be non-null. Every other value is copied directly or through a cast.
        /// </summary>
        public Anim.AnimTemplate ConvertToAnimData()
        {
            Anim.AnimTemplate animData = new Anim.AnimTemplate();

            animData.id = id;
            animData.name = name;
            animData.resource = resource;
            animData.use_once_always = use_once_always;
            animData.difficulty_mask = difficulty_mask;
            animData.start_unit_guid = start_unit_guid;
            animData.stick_to_start_unit = stick_to_start_unit;
            animData.frame_rate = frame_rate;
            animData.time_span = time_span;
            animData.camera_time_before = camera_time_before;
            animData.camera_time_after = camera_time_after;
            animData.allow_multi_instances = allow_multi_instances;
            animData.enable_screen_fade_before_anim = enable_screen_fade_before_anim;
            animData.screen_fade_before_anim = screen_fade_before_anim;
            animData.enable_screen_fade_after_anim = enable_screen_fade_after_anim;
            animData.screen_fade_after_anim = screen_fade_after_anim;
            animData.always_enable_letterbox = always_enable_letterbox;
            animData.always_hide_ui = always_hide_ui;
            animData.pause_fight = pause_fight;
            animData.play_once = play_once;
            animData.skip_time = skip_time;
            animData.ticking_type = (Anim.AnimTickType)ticking_type;
            animData.hideOthersflag = hideOthersflag;
            animData.setAudioflag = setAudioflag;
            animData.anim_skip_type = (Anim.AnimSkipType)anim_skip_type;
            animData.enable_bloom = enable_bloom ? 1 : 0;
            animData.enable_color_correction = enable_color_correction ? 1 : 0;
            animData.enable_screen_fade = enable_screen_fade ? 1 : 0;
            animData.enable_vignetting = enable_vignetting ? 1 : 0;
            animData.enable_invert_color = enable_invert_color ? 1 : 0;
            animData.enable_radial_blur = enable_radial_blur ? 1 : 0;
            animData.position = position;
            animData.euler_angles = euler_angles;
            // The new array has the same length as units so indices line up; a null unit stays
            // null rather than being dropped.
            animData.units = new Anim.AnimUnit[units.Length];
            for (int i = 0; i < animData.units.Length; ++i)
                animData.units[i] = units[i] != null ? units[i].ConvertToAnimData() : null;

            return animData;
        }

        /// <summary>
        /// This field order is the stream layout and differs from ConvertToAnimData's order;
        /// readers and writers must agree on it.
        /// </summary>
        public override void Load(IOctetsReader reader)
        {
            name = reader.ReadString();
            resource = reader.ReadString();
            use_once_always = reader.ReadBoolean();
            difficulty_mask = reader.ReadInt32();
            start_unit_guid = reader.ReadString();
            stick_to_start_unit = reader.ReadBoolean();
            frame_rate = reader.ReadInt32();
            time_span = reader.ReadSingle();
            camera_time_before = reader.ReadSingle();
            camera_time_after = reader.ReadSingle();
            allow_multi_instances = reader.ReadBoolean();
            enable_screen_fade_before_anim = reader.ReadBoolean();
            screen_fade_before_anim = reader.ReadColor();
            enable_screen_fade_after_anim = reader.ReadBoolean();
            screen_fade_after_anim = reader.ReadColor();
            always_enable_letterbox = reader.ReadBoolean();
            always_hide_ui = reader.ReadBoolean();
            pause_fight = reader.ReadBoolean();
            play_once = reader.ReadBoolean();
            skip_time = reader.ReadSingle();
            ticking_type = reader.ReadInt32();
            hideOthersflag = reader.ReadInt32();
            setAudioflag = reader.ReadInt32();
            anim_skip_type = reader.ReadInt32();
            enable_bloom = reader.ReadBoolean();
            enable_color_correction = reader.ReadBoolean();
            enable_screen_fade = reader.ReadBoolean();
            enable_vignetting = reader.ReadBoolean();
            enable_invert_color = reader.ReadBoolean();
            enable_radial_blur = reader.ReadBoolean();
            position = reader.ReadVector3();
            euler_angles = reader.ReadVector3();
            // The count comes first, then a presence flag per slot. No type code precedes a unit,
            // because the type is fixed at the code that AnimUnitMetadata.GetMetadataType returns.
            units = new AnimUnitMetadata[reader.ReadInt32()];
            for (int i = 0; i < units.Length; ++i)
            {
                if (reader.ReadBoolean())
                {
                    units[i] = MetaFactory.Create(10040) as AnimUnitMetadata;
                    units[i].Load(reader);
                }
            }
            // id is read after all units, so each unit's Load must consume exactly its own bytes
            // for id to be read from the right place.
            id = reader.ReadInt32();
        }

        public override ushort GetMetadataType()
        {
            return 10038;
        }
    }
}
