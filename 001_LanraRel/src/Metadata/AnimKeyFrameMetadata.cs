/*
 * Base for serialized keyframe metadata: time, smooth and tween flags, an index and an optional
 * array of curve features. Subclasses add the value fields, create the runtime AnimKeyFrame<T> in
 * ConvertToAnimData<T> and call CopyValueToAnimData to fill the shared fields and convert the
 * features. Load, Save and GetMetadataType must be overridden, because the base versions throw.
 */
using System;
using Unique.IO;
using UnityEngine;

namespace Metadata
{
    /// <summary>
    /// 动画曲线的关键帧的Metadata
    /// </summary>
    public abstract class AnimKeyFrameMetadata : IMetadata, ILoadable
    {
        /// <summary>
        /// 关键帧时间
        /// </summary>
        public float time;
        
        /// <summary>
        /// 关键帧是否光滑
        /// </summary>
        public bool smooth;
        
        /// <summary>
        /// 是否关键帧间自动插值
        /// </summary>
        public bool tween;
        
        /// <summary>
        /// 关键帧索引
        /// </summary>
        public int index;
        
        /// <summary>
        /// 贝塞尔曲线特征
        /// </summary>
        public AnimCurveFeatureMetadata[] features;

        /// <summary>
        /// The curve picks T for the keyframe type it stores; the subclass creates the keyframe and
        /// fills it.
        /// </summary>
        public abstract Anim.AnimKeyFrame<T> ConvertToAnimData<T>();

        /// <summary>
        /// 转成动画效果系统中的数据
        /// </summary>
        /// <returns>animData.</returns>
        public void CopyValueToAnimData<T>(Anim.AnimKeyFrame<T> animData)
		{
            animData.time = this.time;
            animData.smooth = this.smooth;
            animData.tween = this.tween;
            animData.index = this.index;
			if (this.features != null)
            {
                // Each feature converts itself into its own runtime class, so a round feature
                // becomes an AnimCurveRoundFeature. A null features array gives null on the
                // result.
                animData.features = new Anim.AnimCurveFeature[this.features.Length];
                for (int i = 0; i < animData.features.Length; i++)
                {
                    animData.features[i] = this.features[i].ConvertToAnimData();
                }
			} 
			else
            {
				animData.features = null;
			}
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
