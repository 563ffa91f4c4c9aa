/*
 * Describes a condition on one subject object with a flag and a distance threshold. Load reads the
 * subject, then the flag, then the distance, then the inherited id, expectResult and
 * completeWhenError; HasRef answers through the subject.
 */
using Unique.IO;
using Unique;
using System;

namespace Metadata
{
	[System.Serializable]
    public sealed class BirthPointDistanceExceedDescriptor : ConditionDescriptor, ILoadable
	{
		public ObjectData subject;
		public bool useNPCAttributeData;
		public float distance;
		/// <summary>
		/// distance is not set here, so it is 0 until Load reads it.
		/// </summary>
		public BirthPointDistanceExceedDescriptor() { subject = new ObjectData(); useNPCAttributeData = true; }
		public override bool HasRef(ObjectMeta meta, StageTemplate stageTemplate){ return _HasRef(meta, stageTemplate, subject); }
		
		public override void Load(IOctetsReader reader)
		{
			bool isSubject = reader.ReadBoolean();
			if(isSubject){
				subject = (ObjectData)MetaFactory.Create(10436); 
				subject.Load(reader); 
			}
			useNPCAttributeData = reader.ReadBoolean(); 
			distance = reader.ReadSingle(); 
			id = reader.ReadInt32(); 
			expectResult = reader.ReadBoolean(); 
			completeWhenError = reader.ReadBoolean(); 
		}

		public override ushort GetMetadataType() { return 10069; } 
	}
}
