/*
 * Describes a condition with one optional target object, read from the stream before the inherited
 * fields.
 */
using Unique.IO;
using Unique;
using System;

namespace Metadata
{
	[System.Serializable]
    public sealed class NoCyberOilDescriptor : ConditionDescriptor, ILoadable
	{
		public ObjectData target;
		public NoCyberOilDescriptor() {}
		/// <summary>
		/// Returns false without looking at target, so this condition never counts as referencing a
		/// stage object.
		/// </summary>
		public override bool HasRef(ObjectMeta meta, StageTemplate stageTemplate){ return false; }
		
		public override void Load(IOctetsReader reader)
		{
			bool isTarget = reader.ReadBoolean();
			if(isTarget){
				target = (ObjectData)MetaFactory.Create(10436); 
				target.Load(reader); 
			}
			id = reader.ReadInt32(); 
			expectResult = reader.ReadBoolean(); 
			completeWhenError = reader.ReadBoolean(); 
		}

		public override ushort GetMetadataType() { return 10423; } 
	}
}
