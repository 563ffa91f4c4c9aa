/*
 * Loads per-level pet gradation grade rows as a count followed by flag-guarded rows. Each row is
 * an Int32 level and a variable-length Int32 array of grades.
 */
using System.IO;
using Unique.IO;
using Unique.Collections;

namespace Metadata
{
public sealed class PetGradationGradesConfig : Config, ILoadable
{
	public sealed class PetGradationGradesConfigItem : IMetadata, ILoadable
	{
		public int level;
		public int[] petGradationGrades;

		public void Load(IOctetsReader reader)
		{
			this.level = reader.ReadInt32();
			// The inner array has no flags. Its count decides how many following Int32 values
			// belong to this row, so rows may differ in length.
			this.petGradationGrades = new int[reader.ReadInt32()];
			for (int i = 0; i < this.petGradationGrades.Length; ++i)
			{
				this.petGradationGrades[i] = reader.ReadInt32();
			}
		}

		public ushort GetMetadataType()
		{
			return MetaDataTableType.PetGradationGradesConfigItem;
		}
	}

	public PetGradationGradesConfigItem[] petGradationGradesConfigItems = new PetGradationGradesConfigItem[0] {};
		
	public override void Load(IOctetsReader reader) 
	{
		// Replaces the empty default array. Slots whose flag is false stay null and read nothing
		// further.
		this.petGradationGradesConfigItems = new PetGradationGradesConfigItem[reader.ReadInt32()];
		
		for(int i=0; i<petGradationGradesConfigItems.Length; ++i)
		{
			if(reader.ReadBoolean()) 
			{
				petGradationGradesConfigItems[i] = (PetGradationGradesConfigItem)MetaFactory.Create(MetaDataTableType.PetGradationGradesConfigItem);
				petGradationGradesConfigItems[i].Load(reader);
			}
		}
	}
	
	public override ushort GetMetadataType() 
	{ 
		return MetaDataTableType.PetGradationGradesConfig;
	}
}
}
