/*
 * Models an animation template as a tree: the template holds global playback and screen-effect
 * settings plus an array of units, and each unit holds its identity, a transform or camera
 * property, property curves and timeline events. Each level has a ConvertToMetadata that walks
 * down from template to units, properties, curves and events and builds the parallel Metadata
 * objects, keeping nulls as nulls. AnimTemplateIncludeAttribute sits on base classes and records
 * one concrete subclass per attribute.
 */
using Anim;
using System;
using System.Xml.Serialization;
using UnityEngine;

namespace Anim
{
	/// <summary>
	/// AllowMultiple lets one base class carry an attribute for each of its subclasses.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class AnimTemplateIncludeAttribute : Attribute
	{
		public readonly Type include;

		public AnimTemplateIncludeAttribute(Type include)
		{
			this.include = include;
		}
	}

	// 动画Unit属性基类
	[Serializable]
	[AnimTemplateInclude(typeof(AnimTransformProperty))]
	[AnimTemplateInclude(typeof(AnimCameraProperty))]
	public class AnimUnitProperty
	{
		public Vector3 position = Vector3.zero;
		public Vector3 euler_angles = Vector3.zero;
		public Vector3 scale = Vector3.one;

		/// <summary>
		/// Every field shown on this class and its subclasses is a struct or float, so the
		/// member-wise copy is independent of the original.
		/// </summary>
		public AnimUnitProperty Clone()
		{
			return MemberwiseClone() as AnimUnitProperty;
		}

		public virtual Metadata.AnimUnitPropertyMetadata ConvertToMetadata ()
		{
			var result = new Metadata.AnimUnitPropertyMetadata ();
			CopyValueToMetadata (result);
			return result;
		}

		protected void CopyValueToMetadata (Metadata.AnimUnitPropertyMetadata metadata)
		{
			metadata.position = this.position;
			metadata.euler_angles = this.euler_angles;
			metadata.scale = this.scale;
		}
	}

	[Serializable]
	public class AnimTransformProperty: AnimUnitProperty
	{
		public override Metadata.AnimUnitPropertyMetadata ConvertToMetadata ()
		{
			var result = new Metadata.AnimTransformPropertyMetadata ();
			CopyValueToMetadata (result);
			return result;
		}
	}

	[Serializable]
	public class AnimCameraProperty : AnimUnitProperty
	{
		public float nearClipPlane;
		public float farClipPlane;
		public float fieldOfView;

		public override Metadata.AnimUnitPropertyMetadata ConvertToMetadata ()
		{
			var result = new Metadata.AnimCameraPropertyMetadata ();
			CopyValueToMetadata (result);
			return result;
		}

		/// <summary>
		/// This method hides the base method instead of overriding it. ConvertToMetadata reaches it
		/// only because result is typed as AnimCameraPropertyMetadata; a variable typed as the base
		/// metadata would copy only position, rotation and scale.
		/// </summary>
		protected void CopyValueToMetadata (Metadata.AnimCameraPropertyMetadata metadata)
		{
			base.CopyValueToMetadata (metadata);
			metadata.nearClipPlane = this.nearClipPlane;
			metadata.farClipPlane = this.farClipPlane;
			metadata.fieldOfView = this.fieldOfView;
		}
	}

	// 动画unit组成的动画集合
	[Serializable]
	public class AnimUnit
	{
		// unit类型
		public AnimUnitType type;
		// unit的ID
		public int id;
		// unit的扩展ID
		public int extra_id;
		// 唯一标志（GUID）
		public string guid;
		// 显示名称
		public string key;
		// unit的路径
		public string path;
		// 是否允许挂接
		public bool input;
		// 动画开始前是否先移动到起始位置
		public bool move_to_start;
		// 编辑器下是否隐藏
		public bool hide_in_editor;
		// 运行时是否隐藏
		public bool disable_in_runtime;
		// Unit还原Transform的类型
		public int restoreTransformFlag;

		// unit的属性
		public AnimUnitProperty property;

		// 属性动画曲线
		public AnimCurveMetadata[] curves;
		// 时间线事件
		public TimelineEventMetadata[] events;

		/// <summary>
		/// Leaves guid and key null; only the typed constructors below generate them.
		/// </summary>
		public AnimUnit()
		{

		}

		public AnimUnit(int id, AnimUnitType type) : this(type)
		{
			this.id = id;
		}

		public AnimUnit(string path, AnimUnitType type) : this(type)
		{
			this.path = path;
		}

		protected AnimUnit(AnimUnitType type)
		{
			this.type = type;
			// Sets key and guid to the same value: the first 8 characters of a new GUID string,
			// which are the hex digits before its first hyphen.
			key = guid = Guid.NewGuid ().ToString ().Substring (0, 8);
		}

		public AnimUnit Clone(bool withTimeline)
		{
			// Strings and flags carry over in the member-wise copy, and property is cloned so that
			// the copy's transform can be edited on its own.
			var copy = MemberwiseClone () as AnimUnit;

			if (copy == null)
				return null;

			if (property != null)
			{
				copy.property = property.Clone ();
			}

			// When withTimeline is false, the copy keeps no curves or events at all; when it is
			// true, each curve and event is deep-cloned through its own Clone.
			if (withTimeline)
			{
				if (curves != null)
				{
					copy.curves = new AnimCurveMetadata[curves.Length];
					for (var i = 0; i < curves.Length; ++i)
					{
						copy.curves [i] = curves [i].Clone ();
					}
				}

				if (events != null)
				{
					copy.events = new TimelineEventMetadata[events.Length];
					for (var i = 0; i < events.Length; ++i)
					{
						copy.events [i] = events [i].Clone ();
					}
				}
			}
			else
			{
				copy.curves = null;
				copy.events = null;
			}

			// Each copy gets a fresh guid and a key derived from the source key, so a unit keyed
			// "hero" becomes "hero_" plus eight new hex digits, and cloning that copy appends a
			// second suffix.
			copy.guid = Guid.NewGuid ().ToString().Substring(0, 8);
			copy.key = key + "_" + copy.guid;

			return copy;
		}

		public virtual Metadata.AnimUnitMetadata ConvertToMetadata ()
		{
			var metadata = new Metadata.AnimUnitMetadata ();
			metadata.type = (int)type;
			metadata.id = id;
			metadata.extra_id = extra_id;
			metadata.guid = guid;
			metadata.key = key;
			metadata.path = path;
			metadata.input = input;
			metadata.move_to_start = move_to_start;
			metadata.hide_in_editor = hide_in_editor;
			metadata.disable_in_runtime = disable_in_runtime;
			metadata.restoreTransformFlag = restoreTransformFlag;
			if (property != null)
			{
				metadata.property = property.ConvertToMetadata ();
			}
			else
			{
				metadata.property = null;
			}
			// Null property, curves or events are written as null, while an empty array yields an
			// empty metadata array.
			if (curves != null)
			{
				metadata.curves = new Metadata.AnimCurveMetadataMetadata[curves.Length];
				for (var i = 0; i < metadata.curves.Length; ++i)
				{
					metadata.curves [i] = curves [i].ConvertToMetadata ();
				}
			}
			else
			{
				metadata.curves = null;
			}
			if (events != null)
			{
				metadata.events = new Metadata.TimelineEventMetadataMetadata[events.Length];
				for (var i = 0; i < metadata.events.Length; ++i)
				{
					metadata.events [i] = events [i].ConvertToMetadata ();
				}
			}
			else
			{
				metadata.events = null;
			}
			return metadata;
		}
	}

	// 动画元素集合的集合
	[Serializable]
	public class AnimTemplate
	{
		// 模版ID
		public int id;
		// 对应的战斗模版
		public int difficulty_mask = -1;
		// 动画全局名称
		public string name;
		// 动画资源目录
		public string resource;
		public bool use_once_always;
		// 动画时间（单位帧）
		public int frame_rate = 30;
		public float time_span = 1;
		// 动画起始位置偏移量
		public Vector3 position;
		public Vector3 euler_angles;
		// 是否允许多个实例
		public bool allow_multi_instances;
		// 插值准备时间
		public float camera_time_before;
		// 插值恢复时间
		public float camera_time_after;
		// 动作播放前淡入开关
		public bool enable_screen_fade_before_anim;
		// 动作播放前淡入颜色
		public Color screen_fade_before_anim;
		// 动作播放后淡出开关
		public bool enable_screen_fade_after_anim;
		// 动作播放后淡出颜色
		public Color screen_fade_after_anim;
		// 动画过程中显示黑边效果
		public bool always_enable_letterbox = true;
		// 动画过程中隐藏UI
		public bool always_hide_ui = true;
		// 动画过程中暂停游戏逻辑
		public bool pause_fight = true;
		// 是否只播一次（一般用于2段式战斗domain）
		public bool play_once;
		// 动画剧情中跳过后动画要跳转的时间点
		public float skip_time = -1;
		// 赋加的效果
		public int enable_bloom = -1;
		public int enable_color_correction = -1;
		public int enable_screen_fade = -1;
		public int enable_vignetting = -1;
		public int enable_invert_color = -1;
		public int enable_radial_blur = -1;
		//导演模式开启的静音
		public int setAudioflag = -1;
		//放映区间外其他对象显隐控制
		public int hideOthersflag = 0;
		//剧情跳过逻辑
		public AnimSkipType anim_skip_type;

		public AnimTickType ticking_type = AnimTickType.AnimTicking;

		// 动画起始对象
		public string start_unit_guid;

		public bool stick_to_start_unit = true;

		// 动画全部元素
		public AnimUnit[] units;

		public AnimTemplate Clone()
		{
			// The copy shares the units array and its AnimUnit objects with the original, so
			// editing a unit through either template changes both.
			return (AnimTemplate)MemberwiseClone ();
		}

		public virtual Metadata.AnimTemplateMetadata ConvertToMetadata ()
		{
			var metadata = new Metadata.AnimTemplateMetadata ();
			metadata.id = id;
			metadata.name = name;
			metadata.resource = resource;
			metadata.start_unit_guid = start_unit_guid;
			metadata.stick_to_start_unit = stick_to_start_unit;
			metadata.frame_rate = frame_rate;
			metadata.time_span = time_span;
			metadata.camera_time_before = camera_time_before;
			metadata.camera_time_after = camera_time_after;
			metadata.allow_multi_instances = allow_multi_instances;
			metadata.enable_screen_fade_before_anim = enable_screen_fade_before_anim;
			metadata.screen_fade_before_anim = screen_fade_before_anim;
			metadata.enable_screen_fade_after_anim = enable_screen_fade_after_anim;
			metadata.screen_fade_after_anim = screen_fade_after_anim;
			metadata.always_enable_letterbox = always_enable_letterbox;
			metadata.always_hide_ui = always_hide_ui;
			metadata.pause_fight = pause_fight;
			metadata.play_once = play_once;
			metadata.skip_time = skip_time;
			metadata.ticking_type = (int)ticking_type;
			metadata.hideOthersflag = hideOthersflag;
			metadata.setAudioflag = setAudioflag;
			metadata.anim_skip_type = (int)anim_skip_type;

			// The effect switches are ints that default to -1, but the metadata takes booleans:
			// only values above 0 become true, so both -1 and 0 turn the effect off.
			metadata.enable_bloom = enable_bloom > 0;
			metadata.enable_color_correction = enable_color_correction > 0;
			metadata.enable_screen_fade = enable_screen_fade > 0;
			metadata.enable_vignetting = enable_vignetting > 0;
			metadata.enable_invert_color = enable_invert_color > 0;
			metadata.enable_radial_blur = enable_radial_blur > 0;

			metadata.position = position;
			metadata.euler_angles = euler_angles;

			// Null entries in units stay null entries, so the metadata array has the same length
			// as units.
			metadata.units = new Metadata.AnimUnitMetadata[units.Length];
			for (var i = 0; i < metadata.units.Length; ++i)
			{
				metadata.units [i] = units [i] != null ? units [i].ConvertToMetadata () : null;
			}
			return metadata;
		}
	}
}
