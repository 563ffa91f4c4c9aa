/*
 * Abstract base for timeline event parameters: subclasses must supply ConvertToAnimData, and Load,
 * Save and GetMetadataType throw unless overridden.
 */
namespace Metadata
{
    using System;
    using Unique.IO;

    /// <summary>
    /// 事件参数
    /// </summary>
    public abstract partial class TimelineEventParamMetadata : IMetadata, global::Metadata.ILoadable
    {
        public abstract Anim.TimelineEventParam ConvertToAnimData();

        protected TimelineEventParamMetadata()
        {
        }

        /// <summary>
        /// The body is empty, so a subclass that calls this first, as PlayActionParamMetadata does,
        /// sets nothing through it.
        /// </summary>
        public void CopyValueToAnimData(Anim.TimelineEventParam metadata)
        {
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
