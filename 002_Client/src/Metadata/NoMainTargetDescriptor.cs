/*
 * Describes a condition with no data of its own: Load reads only the inherited id, expectResult
 * and completeWhenError, and HasRef returns false for any input.
 */
using Unique.IO;
using Unique;
using System;

namespace Metadata
{
	[System.Serializable]
    public sealed class NoMainTargetDescriptor : ConditionDescriptor, ILoadable
	{
		public NoMainTargetDescriptor() {}
		public override bool HasRef(ObjectMeta meta, StageTemplate stageTemplate){ return false; }
		
		public override void Load(IOctetsReader reader)
		{
			id = reader.ReadInt32(); 
			expectResult = reader.ReadBoolean(); 
			completeWhenError = reader.ReadBoolean(); 
		}

		public override ushort GetMetadataType() { return 10424; } 
	}
}
