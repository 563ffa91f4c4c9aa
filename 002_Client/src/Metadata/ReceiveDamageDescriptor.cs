/*
 * Describes a condition on one subject object, a count, a skill ID and a
 * collectAttackerAsMainTarget flag. Load reads them in that order before the inherited fields;
 * HasRef answers through the subject.
 */
using Unique.IO;
using Unique;
using System;

namespace Metadata
{
	[System.Serializable]
    public sealed class ReceiveDamageDescriptor : ConditionDescriptor, ILoadable
	{
		public ObjectData subject;
		public int count;
		public int skillID;
		public bool collectAttackerAsMainTarget;
		/// <summary>
		/// count starts at 1 and skillID at 0 until Load reads them.
		/// </summary>
		public ReceiveDamageDescriptor() { subject = new ObjectData(); count = 1; }
		public override bool HasRef(ObjectMeta meta, StageTemplate stageTemplate){ return _HasRef(meta, stageTemplate, subject); }
		
		public override void Load(IOctetsReader reader)
		{
			bool isSubject = reader.ReadBoolean();
			if(isSubject){
				subject = (ObjectData)MetaFactory.Create(10436); 
				subject.Load(reader); 
			}
			count = reader.ReadInt32(); 
			skillID = reader.ReadInt32(); 
			collectAttackerAsMainTarget = reader.ReadBoolean(); 
			id = reader.ReadInt32(); 
			expectResult = reader.ReadBoolean(); 
			completeWhenError = reader.ReadBoolean(); 
		}

		public override ushort GetMetadataType() { return 10587; } 
	}
}
