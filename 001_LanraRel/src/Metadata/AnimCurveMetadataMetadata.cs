/*
 * Base for serialized curve metadata, holding the curve type, disabled flag and keyframe array.
 * Subclasses build their own runtime curve in ConvertToAnimData and call CopyValueToAnimData to
 * fill in the shared fields. Keyframes are converted by the subclass because the target keyframe
 * type differs per curve.
 */
using System;
using Unique.IO;

namespace Metadata
{
    /// <summary>
    /// 动画曲线Metadata
    /// </summary>
    public abstract class AnimCurveMetadataMetadata : IMetadata, ILoadable
    {
        /// <summary>
        /// 曲线对应的属性类型
        /// </summary>
        public int curveType;
        
        /// <summary>
        /// 当前曲线是否禁用
        /// </summary>
        public bool disabled;
        
        /// <summary>
        /// 关键帧数组
        /// </summary>
        public AnimKeyFrameMetadata[] keyframes;

        public abstract Anim.AnimCurveMetadata ConvertToAnimData();

        /// <summary>
        /// 转成动画效果系统中的数据
        /// </summary>
        /// <returns>animData.</returns>
        public void CopyValueToAnimData(Anim.AnimCurveMetadata animData)
        {
            // The stored int is cast to CurveType without a range check, so a value with no named
            // member still becomes a CurveType.
            animData.curveType = (Anim.CurveType) this.curveType;
            animData.disabled = this.disabled;
        }       

        /// <summary>
        ///load from reader
        /// </summary>
        public virtual void Load(IOctetsReader reader)
        {
            // Subclasses must override Load, Save and GetMetadataType; these base versions throw
            // NotImplementedException.
            throw new System.NotImplementedException("This method should be override~");
        }
        
        /// <summary>
        ///save to writer
        /// </summary>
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
