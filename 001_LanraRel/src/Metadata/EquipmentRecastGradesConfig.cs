/*
 * Reads an Int32 count and then that many Single values into equipmentRecastGrades. No entry has a
 * presence flag, and a count of zero gives an empty array.
 */
using Unique.IO;
using Unique.Collections;

namespace Metadata
{
public sealed class EquipmentRecastGradesConfig : Config, ILoadable
{
	public float[] equipmentRecastGrades;
	public override void Load(IOctetsReader reader) 
	{
		this.equipmentRecastGrades = new float[reader.ReadInt32()];
		for(int i=0; i<equipmentRecastGrades.Length; ++i)
		{
			equipmentRecastGrades[i] = reader.ReadSingle();
		}
	}
	
	public override ushort GetMetadataType() 
	{ 
		return MetaDataTableType.EquipmentRecastGradesConfig;
	}
}
}
