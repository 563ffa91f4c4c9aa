/*
 * Abstract base for loadable conditions: Load, Save and GetMetadataType throw unless a subclass
 * overrides them, and each subclass must supply HasRef.
 */
using System;
using Unique;
using Unique.IO;

namespace Metadata
{
    public abstract class ConditionDescriptor : ILoadable, IMetadata
    {
        public int id;
        public bool expectResult;
        public bool completeWhenError;

        protected ConditionDescriptor()
        {
        }

        public virtual void Load(IOctetsReader reader)
        {
            throw new NotImplementedException("需要子类实现");
        }

        public virtual void Save(IOctetsWriter writer)
        {
            throw new NotImplementedException("需要子类实现");
        }

        public virtual ushort GetMetadataType()
        {
            throw new NotImplementedException("需要子类实现");
        }

        /// <summary>
        /// Looks up the stage unit for meta and compares its ObjectData with target. When no unit
        /// is found the result is false, and ToObjectData is not called.
        /// </summary>
        protected bool _HasRef(ObjectMeta meta, StageTemplate stageTemplate, ObjectData target)
        {
            StageUnitMetadata stageUnitMetadata = stageTemplate.GetStageUnitMetadata(meta);
            return stageUnitMetadata != null && stageUnitMetadata.ToObjectData().Equals(target);
        }

        public abstract bool HasRef(ObjectMeta meta, StageTemplate stageTemplate);
    }
}
