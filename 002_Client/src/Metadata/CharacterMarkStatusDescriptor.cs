/*
 * Describes a condition that pairs one subject object with a mark-status string and a boolean
 * value, read from a stream. HasRef answers through the subject only.
 */
using Unique.IO;
using Unique;
using System;

namespace Metadata
{
	[System.Serializable]
    public sealed class CharacterMarkStatusDescriptor : ConditionDescriptor, ILoadable
	{
		public ObjectData subject;
		public string markStatus;
		public bool value;
		/// <summary>
		/// markStatus stays null until Load reads it.
		/// </summary>
		public CharacterMarkStatusDescriptor() { subject = new ObjectData(); }
		public override bool HasRef(ObjectMeta meta, StageTemplate stageTemplate){ return _HasRef(meta, stageTemplate, subject); }
		
		public override void Load(IOctetsReader reader)
		{
			bool isSubject = reader.ReadBoolean();
			if(isSubject){
				subject = (ObjectData)MetaFactory.Create(10436); 
				subject.Load(reader); 
			}
			// The string comes after the subject and before the boolean, so this read order must
			// match the stream.
			markStatus = reader.ReadString(); 
			value = reader.ReadBoolean(); 
			id = reader.ReadInt32(); 
			expectResult = reader.ReadBoolean(); 
			completeWhenError = reader.ReadBoolean(); 
		}

		public override ushort GetMetadataType() { return 10096; } 
	}
}
