/*
 * Describes a condition with a radius, four integer masks for casters and receivers, and a
 * collectAttackerAsMainTarget flag. All are read in declaration order before the inherited fields.
 * It references no stage object, so HasRef returns false.
 */
using Unique.IO;
using Unique;
using System;

namespace Metadata
{
	[System.Serializable]
    public sealed class OnSurroundingTargetDamagedDescriptor : ConditionDescriptor, ILoadable
	{
		public float radius;
		public int casterFilterTypes;
		public int receiverFilterTypes;
		public int receiverTargetTypes;
		public int casterTargetTypes;
		public bool collectAttackerAsMainTarget;
		/// <summary>
		/// Defaults: radius 3, both filter masks -1 so that every bit is set, receiver target types
		/// 2, caster target types 4, and the collect flag true.
		/// </summary>
		public OnSurroundingTargetDamagedDescriptor() { radius = 3; casterFilterTypes = -1; receiverFilterTypes = -1; receiverTargetTypes = 2; casterTargetTypes = 4; collectAttackerAsMainTarget = true; }
		public override bool HasRef(ObjectMeta meta, StageTemplate stageTemplate){ return false; }
		
		public override void Load(IOctetsReader reader)
		{
			// The caster filter is read before the receiver filter, but the target types are read
			// receiver first. When editing, keep this read order rather than pairing the fields.
			radius = reader.ReadSingle(); 
			casterFilterTypes = reader.ReadInt32(); 
			receiverFilterTypes = reader.ReadInt32(); 
			receiverTargetTypes = reader.ReadInt32(); 
			casterTargetTypes = reader.ReadInt32(); 
			collectAttackerAsMainTarget = reader.ReadBoolean(); 
			id = reader.ReadInt32(); 
			expectResult = reader.ReadBoolean(); 
			completeWhenError = reader.ReadBoolean(); 
		}

		public override ushort GetMetadataType() { return 10461; } 
	}
}
