/*
 * Describes a condition with a stop mode and a stop distance that defaults to 1. It references no
 * stage object, so HasRef returns false.
 */
using Unique.IO;
using Unique;
using System;

namespace Metadata
{
	[System.Serializable]
    public sealed class MainTargetDistanceExceedDescriptor : ConditionDescriptor, ILoadable
	{
		public StopCondition stopCondition;
		public float stopDistance;
		public MainTargetDistanceExceedDescriptor() { stopDistance = 1.0f; }
		public override bool HasRef(ObjectMeta meta, StageTemplate stageTemplate){ return false; }
		
		public override void Load(IOctetsReader reader)
		{
			// The mode is stored as an unsigned 16-bit value and cast straight to StopCondition,
			// so any number read is kept as it is.
			stopCondition = (StopCondition)reader.ReadUInt16(); 
			stopDistance = reader.ReadSingle(); 
			id = reader.ReadInt32(); 
			expectResult = reader.ReadBoolean(); 
			completeWhenError = reader.ReadBoolean(); 
		}

		public override ushort GetMetadataType() { return 10374; } 
	}
}
