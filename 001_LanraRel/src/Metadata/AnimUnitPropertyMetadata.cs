/*
 * The base unit property holds position, rotation angles and scale, which default to zero, zero
 * and one. ConvertToAnimData and CopyValueToAnimData move those three vectors onto runtime
 * objects, and the camera and transform subclasses reuse them. Load, Save and GetMetadataType
 * throw until a subclass overrides them.
 */
namespace Metadata
{
    using System;
    using Unique.IO;
    
    /// <summary>
    /// 角色配置
    /// </summary>
    public partial class AnimUnitPropertyMetadata:IMetadata, global::Metadata.ILoadable
    {
        /// <summary>
        /// 位置
        /// </summary>
        public UnityEngine.Vector3 position = UnityEngine.Vector3.zero;

        /// <summary>
        /// 旋转角度
        /// </summary>
        public UnityEngine.Vector3 euler_angles = UnityEngine.Vector3.zero;

        /// <summary>
        /// 缩放
        /// </summary>
        public UnityEngine.Vector3 scale = UnityEngine.Vector3.one;

        public AnimUnitPropertyMetadata()
        {
        }

        /// <summary>
        /// Virtual so that subclasses can return their own runtime types; the base version builds a
        /// plain Anim.AnimUnitProperty.
        /// </summary>
        public virtual Anim.AnimUnitProperty ConvertToAnimData()
        {
            var animData = new Anim.AnimUnitProperty();
            CopyValueToAnimData(animData);
            return animData;
        }

        public void CopyValueToAnimData(Anim.AnimUnitProperty animData)
        {
            animData.position = position;
            animData.euler_angles = euler_angles;
            animData.scale = scale;
        }

        /// <summary>
        /// Throws NotImplementedException, so only subclasses that override it can be loaded.
        /// </summary>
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
