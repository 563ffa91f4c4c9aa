/*
 * Reads a table of location and ratio entries from a binary stream. The stream holds an Int32
 * count, then for each slot a Boolean presence flag and, when it is set, an Int32 location and a
 * Single ratio.
 */
using System.IO;
using Unique.IO;
using Unique.Collections;

namespace Metadata
{
public sealed class EquipmentLocationRatioConfig : Config, ILoadable
{
	public sealed class EquipmentLocationInfo : IMetadata, ILoadable
	{
		public int location;
		public float ratio;
		public void Load(IOctetsReader reader)
		{
			this.location = reader.ReadInt32();
			this.ratio = reader.ReadSingle();
		}

		public ushort GetMetadataType()
		{
			return MetaDataTableType.EquipmentLocationInfo;
		}
	}

	public EquipmentLocationInfo[] equipmentLocationInfos;
		
	public override void Load(IOctetsReader reader) 
	{
		// A slot whose flag is false stays null, so code reading equipmentLocationInfos must check
		// each entry for null.
		this.equipmentLocationInfos = new EquipmentLocationInfo[reader.ReadInt32()];
		
		for(int i=0; i<equipmentLocationInfos.Length; ++i)
		{
			if(reader.ReadBoolean()) 
			{
				equipmentLocationInfos[i] = (EquipmentLocationInfo)MetaFactory.Create(MetaDataTableType.EquipmentLocationInfo);
				equipmentLocationInfos[i].Load(reader);
			}
		}
	}
	
	public override ushort GetMetadataType() 
	{ 
		return MetaDataTableType.EquipmentLocationRatioConfig;
	}
}
}
