/*
 * Reads a fashion location level-up template: four Int32 requirement values, a list of stat type
 * and value pairs guarded by presence flags, and finally the template id.
 */
using Unique.IO;
using Unique.Collections;
using Lua;

namespace Metadata
{
[ExportAttribute(ExportFlags.All | ExportFlags.Manual)]
public sealed class FashionLocationLevelUpTemplate : Template, ILoadable
{
	public sealed class Stat : IMetadata, ILoadable
	{
		public int stat_type;
		public float stat_value;		

		public void Load(IOctetsReader reader)
		{
			this.stat_type = reader.ReadInt32();
			this.stat_value = reader.ReadSingle();
		}

		public ushort GetMetadataType()
		{
			return MetaDataTableType.FashionLocationLevelUpStat;
		}
	}

	public int locationLevel;
	public int equipLocation;
	public int roleLevelRequirement;
	public int fashionEssenseRequirement;

	public Stat[] stats = new Stat[0];

	public override void Load(IOctetsReader reader)
	{
		this.locationLevel = reader.ReadInt32();
		this.equipLocation = reader.ReadInt32();
		this.roleLevelRequirement = reader.ReadInt32();
		this.fashionEssenseRequirement = reader.ReadInt32();

		// Reads a count, then one Boolean flag per slot. A false flag leaves the slot null, so
		// stats can hold nulls even though its default is an empty array.
		this.stats = new Stat[reader.ReadInt32()];		
		for(int i=0; i<stats.Length; ++i)
		{
			if(reader.ReadBoolean())
			{
				stats[i] = (Stat)MetaFactory.Create(MetaDataTableType.FashionLocationLevelUpStat);
				stats[i].Load(reader);
			}
		}
		// The id follows the stat list, so every stat entry must be consumed before it is read.
		id = reader.ReadInt32();
	}
	
	public override ushort GetMetadataType() 
	{
		return MetaDataTableType.FashionLocationLevelUpTemplate;
	}
}

}
