/*
 * Base for timeline events: it holds the event time and an optional parameter object, requires
 * subclasses to supply ConvertToAnimData, and throws from Load, Save and GetMetadataType unless
 * they are overridden.
 */
namespace Metadata
{
    using System;
    using Unique.IO;
    
    public abstract partial class TimelineEventMetadataMetadata:IMetadata, global::Metadata.ILoadable
    {
        /// <summary>
        /// 伴随的特写片段
        /// </summary>
        public float time;

        /// <summary>
        /// 特写片段参数
        /// </summary>
        public TimelineEventParamMetadata param;

        public abstract Anim.TimelineEventMetadata ConvertToAnimData();

        protected TimelineEventMetadataMetadata()
        {
        }

        /// <summary>
        /// Copies time and converts param into a new runtime parameter, or writes null when param
        /// is null; the event subclasses here reach this through a base-typed call.
        /// </summary>
        public void CopyValueToAnimData(Anim.TimelineEventMetadata metadata)
        {
            metadata.time = time;
            if (param != null)
                metadata.param = param.ConvertToAnimData();
            else
                metadata.param = null;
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
