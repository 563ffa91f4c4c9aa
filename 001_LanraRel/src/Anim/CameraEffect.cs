/*
 * Defines parameter sets for camera post-effects; each one exposes its fields through a static
 * descriptor table, resets itself through Default and converts to a matching metadata object. Each
 * descriptor pairs a display label with a getter and a setter lambda typed to the owning class, so
 * code holding only a CameraEffectParam can read and write fields through Descriptors. Most
 * subclasses take their defaults from the current AnimCamera implementation, keyed by a CurveType,
 * while ScreenFadeParam sets its own.
 */
using System;
using Unique;
using Unique.IO;
using UnityEngine;
using Metadata;

namespace Anim
{
    // 相机效果参数
    [Serializable]
	[AnimTemplateInclude(typeof(ColorCorrectionParam))]
	[AnimTemplateInclude(typeof(RadialBlurParam))]
	[AnimTemplateInclude(typeof(InvertColorParam))]
	[AnimTemplateInclude(typeof(VignettingParam))]
	[AnimTemplateInclude(typeof(ScreenFadeParam))]
	[AnimTemplateInclude(typeof(BloomEffectParam))]
	abstract public class CameraEffectParam
	{
		/// <summary>
		/// Each subclass returns one static array shared by all its instances, so changing an
		/// element affects every instance of that class.
		/// </summary>
		public abstract CameraEffectParamDescriptor[] Descriptors
		{
			get;
		}
		
		/// <summary>
		/// Returns the same array as Descriptors unless a subclass overrides it.
		/// </summary>
		public virtual CameraEffectParamDescriptor[] CalculateDescriptors 
		{ 
			get 
			{ 
				return Descriptors; 
			} 
		}
		
		/// <summary>
		/// A shallow copy, which is complete for the subclasses here because every field they
		/// declare is a float or a Color struct.
		/// </summary>
		public virtual CameraEffectParam Clone()
		{
			return MemberwiseClone() as CameraEffectParam;
		}				
		
		/// <summary>
		/// The base version leaves all fields unchanged.
		/// </summary>
		public virtual void Default()
		{
			// 什么也不用做
		}
		
		public abstract CameraEffectParamMetadata ConvertToMetadata();
		
		/// <summary>
		/// Called by the ConvertToMetadata overrides after they fill the metadata; the body is
		/// empty, so the call has no effect.
		/// </summary>
		protected void LogConvert(CameraEffectParamMetadata metadata)
		{
		}
	}
	
	// 泛光效果参数
	public class BloomEffectParam : CameraEffectParam
	{
		public float threshold;
		public float lowAngle;
		public float highAngle;
		public float characterLightScale;
		
		/// <summary>
		/// The order of entries sets the order in which fields appear through Descriptors; each
		/// setter writes straight into its public field.
		/// </summary>
		private static readonly CameraEffectParamDescriptor[] descriptors = new CameraEffectParamDescriptor[]
		{
			new CameraEffectParamDescriptor<BloomEffectParam, float>("阈值",
				p => p.threshold, (p, v) => p.threshold = v),												  
			new CameraEffectParamDescriptor<BloomEffectParam, float>("低亮度下强度",
				p => p.lowAngle, (p, v) => p.lowAngle = v),
			new CameraEffectParamDescriptor<BloomEffectParam, float>("高亮度下强度",
				p => p.highAngle, (p, v) => p.highAngle = v),
			new CameraEffectParamDescriptor<BloomEffectParam, float>("角色亮度调整系数",
				p => p.characterLightScale, (p, v) => p.characterLightScale = v),
		};
		
		public override CameraEffectParamDescriptor[] Descriptors 
		{ 
			get 
			{ 
				return descriptors; 
			} 
		}
		
		/// <summary>
		/// Passes this object with CurveType.CurveBloom to the current camera implementation's
		/// LoadCameraEffectDefaultValue, so the defaults come from the camera, not from this class.
		/// </summary>
		public override void Default()
		{
			AnimCamera.Current.GetImplement().LoadCameraEffectDefaultValue(CurveType.CurveBloom, this);
		}
		
		/// <summary>
		/// Copies the four floats one-to-one; a new field needs a line here to reach the metadata
		/// and an entry in the descriptor table to be editable.
		/// </summary>
		public override CameraEffectParamMetadata ConvertToMetadata()
		{
			var metadata = new BloomEffectParamMetadata();
			metadata.threshold = this.threshold;
			metadata.lowAngle = this.lowAngle;
			metadata.highAngle = this.highAngle;
			metadata.characterLightScale = this.characterLightScale;
			LogConvert(metadata);			
			return metadata;
		}
	}
	
    // 色彩校正参数
    public class ColorCorrectionParam : CameraEffectParam
    {
        public Color overlay;
        public Color grayscale;
		
		/// <summary>
		/// The setters assign whole Color structs, so a single channel cannot be set alone through
		/// a descriptor.
		/// </summary>
		private static readonly CameraEffectParamDescriptor[] descriptors = new CameraEffectParamDescriptor[]
		{
			new CameraEffectParamDescriptor<ColorCorrectionParam, Color>("叠加颜色",
				p => p.overlay, (p, v) => p.overlay = v),
          	new CameraEffectParamDescriptor<ColorCorrectionParam, Color>("灰度饱和度",
				p => p.grayscale, (p, v) => p.grayscale = v),          
		};
		
		public override CameraEffectParamDescriptor[] Descriptors 
		{ 
			get 
			{ 
				return descriptors; 
			} 
		}
		
		public override void Default()
		{
			// The CurveColorCorrection key selects the defaults for this effect rather than
			// another curve type.
			AnimCamera.Current.GetImplement().LoadCameraEffectDefaultValue(CurveType.CurveColorCorrection, this);
		}

		public override CameraEffectParamMetadata ConvertToMetadata()
		{
			var metadata = new ColorCorrectionParamMetadata();
			metadata.overlay = this.overlay;
			metadata.grayscale = this.grayscale;
            LogConvert(metadata);
			return metadata;
		}
    }
	
    // 淡入淡出效果参数
    public class ScreenFadeParam : CameraEffectParam
    {
        public Color fadeColor;
		
		private static readonly CameraEffectParamDescriptor[] descriptors = new CameraEffectParamDescriptor[]
		{
			new CameraEffectParamDescriptor<ScreenFadeParam, Color>("淡入淡出颜色",
				p => p.fadeColor, (p, v) => p.fadeColor = v),
		};
		
		public override CameraEffectParamDescriptor[] Descriptors 
		{ 
			get 
			{ 
				return descriptors; 
			} 
		}
		
		/// <summary>
		/// Unlike the other effects, the default is fixed in code, black with zero alpha, which is
		/// fully transparent, and AnimCamera is not consulted.
		/// </summary>
		public override void Default()
		{
			fadeColor = new Color(0f, 0f, 0f, 0f);
		}

		public override CameraEffectParamMetadata ConvertToMetadata()
		{
			var metadata = new ScreenFadeParamMetadata();
			metadata.fadeColor = this.fadeColor;
            LogConvert(metadata);
			return metadata;
		}
    }
      
    // 晕映效果参数
    public class VignettingParam : CameraEffectParam
    {
        public Color color;
		public float centerX;
		public float centerY;
        public float range;
        public float sharpness;
		
		/// <summary>
		/// Five entries in field order: color, centre X, centre Y, range and sharpness.
		/// </summary>
		private static readonly CameraEffectParamDescriptor[] descriptors = new CameraEffectParamDescriptor[]
		{
			new CameraEffectParamDescriptor<VignettingParam, Color>("颜色",
				p => p.color, (p, v) => p.color = v),          	
          	new CameraEffectParamDescriptor<VignettingParam, float>("中心点X坐标",
				p => p.centerX, (p, v) => p.centerX = v),
          	new CameraEffectParamDescriptor<VignettingParam, float>("中心点Y坐标",
				p => p.centerY, (p, v) => p.centerY = v),          	
          	new CameraEffectParamDescriptor<VignettingParam, float>("范围",
				p => p.range, (p, v) => p.range = v),
          	new CameraEffectParamDescriptor<VignettingParam, float>("锐度",
				p => p.sharpness, (p, v) => p.sharpness = v),
		};
		
		public override CameraEffectParamDescriptor[] Descriptors 
		{ 
			get 
			{ 
				return descriptors; 
			} 
		}
		
		public override void Default()
		{
			AnimCamera.Current.GetImplement().LoadCameraEffectDefaultValue(CurveType.CurveVignetting, this);
		}

		/// <summary>
		/// Copies all five fields, the same ones the descriptor table exposes.
		/// </summary>
		public override CameraEffectParamMetadata ConvertToMetadata()
		{
			var metadata = new VignettingParamMetadata();
			metadata.color = this.color;
			metadata.centerX = this.centerX;
			metadata.centerY = this.centerY;
			metadata.range = this.range;
			metadata.sharpness = this.sharpness;
            LogConvert(metadata);
			return metadata;
		}
    }
    
    // 反色效果参数
    public class InvertColorParam : CameraEffectParam
    {
        public Color grayscale;
		
		private static readonly CameraEffectParamDescriptor[] descriptors = new CameraEffectParamDescriptor[]
		{
			new CameraEffectParamDescriptor<InvertColorParam, Color>("灰度程度",
				p => p.grayscale, (p, v) => p.grayscale = v),
		};
		
		public override CameraEffectParamDescriptor[] Descriptors 
		{ 
			get 
			{ 
				return descriptors; 
			} 
		}
		
		public override void Default()
		{
			// grayscale here is a Color, like ColorCorrectionParam's field of the same name, but
			// its defaults are loaded under CurveInvertColor.
			AnimCamera.Current.GetImplement().LoadCameraEffectDefaultValue(CurveType.CurveInvertColor, this);
		}

		public override CameraEffectParamMetadata ConvertToMetadata()
		{
			var metadata = new InvertColorParamMetadata();
			metadata.grayscale = this.grayscale;
            LogConvert(metadata);
			return metadata;
		}
    }
    
    // 放射状的模糊效果参数
    public class RadialBlurParam : CameraEffectParam
    {
        public float point;
		public float centerX;
		public float centerY;
		public float range;
		
		/// <summary>
		/// Four float entries in the same order as the fields.
		/// </summary>
		private static readonly CameraEffectParamDescriptor[] descriptors = new CameraEffectParamDescriptor[]
		{
			new CameraEffectParamDescriptor<RadialBlurParam, float>("放射状模糊",
				p => p.point, (p, v) => p.point = v),
          	new CameraEffectParamDescriptor<RadialBlurParam, float>("中心点(方向)X坐标",
				p => p.centerX, (p, v) => p.centerX = v),
          	new CameraEffectParamDescriptor<RadialBlurParam, float>("中心点(方向)Y坐标",
				p => p.centerY, (p, v) => p.centerY = v),          	
          	new CameraEffectParamDescriptor<RadialBlurParam, float>("范围",
				p => p.range, (p, v) => p.range = v),					          	
		};
		
		public override CameraEffectParamDescriptor[] Descriptors 
		{ 
			get 
			{ 
				return descriptors; 
			} 
		}
		
		public override void Default()
		{
			AnimCamera.Current.GetImplement().LoadCameraEffectDefaultValue(CurveType.CurveRadialBlur, this);
		}
		
		/// <summary>
		/// Uses an object initializer; the result holds the same four values the descriptor table
		/// exposes.
		/// </summary>
		public override CameraEffectParamMetadata ConvertToMetadata()
		{
			return new RadialBlurParamMetadata
			{
				point		= this.point,
				centerX 	= this.centerX,
				centerY		= this.centerY,
				range		= this.range
			};
		}
    }   
}
