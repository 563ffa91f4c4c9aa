/*
 * Describes a condition made of one subject object and a list of attribute entries. Each entry is
 * a mask, a float value and an integer operator, read by the nested CharacterAttribute. Load
 * rebuilds the list from a count, then reads one presence flag and an optional entry per slot, so
 * absent slots stay null. HasRef looks only at the subject.
 */
using System.Collections.Generic;
using Unique.IO;
using Unique;
using System;

namespace Metadata
{
  
	[System.Serializable]
    public sealed class CharacterDataDescriptor : ConditionDescriptor, ILoadable
	{
		public ObjectData subject;
        [System.Serializable]
        public sealed class CharacterAttribute : ILoadable, IMetadata
		{
			public int characterDataMask;
			public float value;
			public int op;
			public CharacterAttribute() {}
			
			public void Load(IOctetsReader reader)
			{
				characterDataMask = reader.ReadInt32(); 
				value = reader.ReadSingle(); 
				op = reader.ReadInt32(); 
			}

			/// <summary>
			/// This is the same code that the outer Load passes to MetaFactory.Create for each
			/// entry.
			/// </summary>
			public ushort GetMetadataType() { return 10093; }
		}
		public List<CharacterAttribute> attrs;
		public CharacterDataDescriptor() { subject = new ObjectData(); attrs = new List<CharacterAttribute>(); }
		public override bool HasRef(ObjectMeta meta, StageTemplate stageTemplate){ return _HasRef(meta, stageTemplate, subject); }
		
		public override void Load(IOctetsReader reader)
		{
			bool isSubject = reader.ReadBoolean();
			if(isSubject){
				subject = (ObjectData)MetaFactory.Create(10436); 
				subject.Load(reader); 
			}
			int attrsCount = reader.ReadInt32(); 
			// A list that already exists is cleared and refilled, so entries from an earlier load
			// do not survive.
			if(attrs == null)
				 attrs = new List<CharacterAttribute>(attrsCount); 
			else 
				 attrs.Clear(); 
			for(int i = 0;i < attrsCount;i++ ){
				// A null placeholder is added first so that attrs[i] exists even when the flag
				// says no entry follows. With count 2 and flags true then false, the list ends as
				// [entry, null].
				attrs.Add(null); 
				bool isAttrs = reader.ReadBoolean();
				if(isAttrs){
					attrs[i] = (CharacterAttribute)MetaFactory.Create(10093); 
					attrs[i].Load(reader); 
				}
			 }
			id = reader.ReadInt32(); 
			expectResult = reader.ReadBoolean(); 
			completeWhenError = reader.ReadBoolean(); 
		}

		public override ushort GetMetadataType() { return 10092; } 
	}
}
