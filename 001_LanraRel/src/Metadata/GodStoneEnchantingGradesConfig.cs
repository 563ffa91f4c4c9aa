/*
 * Reads an Int32 count and then that many Single values into godStoneEnchantingGrades. There are
 * no presence flags, and a count of zero gives an empty array.
 */
using Unique.IO;
using Unique.Collections;

namespace Metadata
{
public sealed class GodStoneEnchantingGradesConfig : Config, ILoadable
{
	public float[] godStoneEnchantingGrades;

	public override void Load(IOctetsReader reader) 
	{
		this.godStoneEnchantingGrades = new float[reader.ReadInt32()];
		for(int i=0; i<godStoneEnchantingGrades.Length; ++i)
		{
			godStoneEnchantingGrades[i] = reader.ReadSingle();
		}
	}
	
	public override ushort GetMetadataType() 
	{ 
		return MetaDataTableType.GodStoneEnchantingGradesConfig;
	}
}
}
