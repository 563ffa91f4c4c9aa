/*
 * Base for curve feature metadata: it carries the span that features share and copies it into the
 * runtime feature. Subclasses supply conversion, loading and the type id; the base Load, Save and
 * GetMetadataType throw NotImplementedException unless a subclass overrides them.
 */
using System;
using Unique.IO;

namespace Metadata
{
	/// <summary>
	/// 贝塞尔曲线特征Metadata
	/// </summary>
	public abstract class AnimCurveFeatureMetadata : IMetadata, ILoadable
	{
		/// <summary>
		/// 跨度
		/// </summary>
		public int span;
		
		public abstract Anim.AnimCurveFeature ConvertToAnimData();
		
		/// <summary>
		/// Subclasses call this from their own copy methods, so span is set before their specific
		/// fields.
		/// </summary>
		public void CopyValueToAnimData(Anim.AnimCurveFeature animData)
		{
			animData.span = this.span;
		}
		
		public virtual void Load(IOctetsReader reader)
		{
            throw new System.NotImplementedException("This method should be override~");
		}
		
		public virtual void Save(IOctetsWriter writer)
		{
            throw new System.NotImplementedException("This method should be override~");
		}
		
		public virtual ushort GetMetadataType()
		{
            throw new System.NotImplementedException("This method should be override~");
		}
	}
}
