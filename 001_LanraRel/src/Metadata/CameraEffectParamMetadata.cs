/*
 * Abstract base for camera effect settings: each subclass must supply ConvertToAnimData, and Load,
 * Save and GetMetadataType throw NotImplementedException unless overridden.
 */
namespace Metadata
{
    using System;
    using Unique.IO;
    
    /// <summary>
    /// 镜头特效配置
    /// </summary>
    public abstract partial class CameraEffectParamMetadata:IMetadata, global::Metadata.ILoadable
    {
        public abstract Anim.CameraEffectParam ConvertToAnimData();

        protected CameraEffectParamMetadata()
        {
        }

        /// <summary>
        /// Most converters here call this just before returning; its body is empty, so it leaves
        /// the object unchanged.
        /// </summary>
        protected void LogConvert(Anim.CameraEffectParam metadata)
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
