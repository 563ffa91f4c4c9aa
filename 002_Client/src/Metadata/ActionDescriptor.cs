/*
 * Abstract base for AI actions. Subclasses that are loadable must override Load, Save and
 * GetMetadataType, because the base versions throw NotImplementedException.
 */
using System;
using Unique.IO;

namespace Metadata
{
	public abstract class ActionDescriptor : ILoadable, IMetadata
	{
		public int layer;
		/// <summary>
		/// Subclasses supply a fixed integer here, as ApplyLightRenderDescriptor does with 18.
		/// </summary>
		public abstract int descType { get; }
		public virtual void Load(IOctetsReader reader)
		{
			throw new NotImplementedException(base.GetType() + " is not loadable");
		}
		public virtual void Save(IOctetsWriter writer)
		{
			throw new NotImplementedException(base.GetType() + " is not loadable");
		}
		public virtual ushort GetMetadataType()
		{
			throw new NotImplementedException(base.GetType() + " is not loadable");
		}
		public abstract bool HasRef(ObjectMeta meta, StageTemplate stageTemplate);
		/// <summary>
		/// Helper for HasRef overrides: true only when the stage has metadata for meta and that
		/// metadata converts to ObjectData equal to target.
		/// </summary>
		protected bool _HasRef(ObjectMeta meta, StageTemplate stageTemplate, ObjectData target)
		{
			StageUnitMetadata stageUnitMetadata = stageTemplate.GetStageUnitMetadata(meta);
			return stageUnitMetadata != null && stageUnitMetadata.ToObjectData().Equals(target);
		}
	}
}
