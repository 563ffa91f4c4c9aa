/*
 * Describes a condition that holds an optional SearchTargetData and two integers, option and
 * value. Load reads the data's presence flag and body, then option and value, then the inherited
 * fields.
 */
using Unique.IO;
using Unique;
using System;

namespace Metadata
{
	[System.Serializable]
    public sealed class OnSearchTargetDescriptor : ConditionDescriptor, ILoadable
	{
		public SearchTargetData data;
		public int option;
		public int value; 
		/// <summary>
		/// option defaults to 2, and value to 0.
		/// </summary>
		public OnSearchTargetDescriptor() { data = new SearchTargetData(); option = 2; }
		public override bool HasRef(ObjectMeta meta, StageTemplate stageTemplate){ return false; }
		
		public override void Load(IOctetsReader reader)
		{
			// If the flag is false, data keeps its earlier object, which is a new SearchTargetData
			// on a fresh instance.
			bool isData = reader.ReadBoolean();
			if(isData){
				data = (SearchTargetData)MetaFactory.Create(10612); 
				data.Load(reader); 
			}
			option = reader.ReadInt32(); 
			value = reader.ReadInt32(); 
			id = reader.ReadInt32(); 
			expectResult = reader.ReadBoolean(); 
			completeWhenError = reader.ReadBoolean(); 
		}

		public override ushort GetMetadataType() { return 10458; } 
	}
}
