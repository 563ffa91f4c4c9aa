/*
 * Holds an enum setting and six float multipliers that Load reads from a binary stream in fixed
 * order. NPCTemplate reads this block only when its stream flags it as present, creating it
 * through MetaFactory.Create with the id that GetMetadataType returns.
 */
using Unique.IO;
using UnityEngine;
namespace Metadata
{
	public sealed class MapWorkshopAttributeData : ILoadable, IMetadata
	{
		public MapWorkshopAttributeData()
		{
			// All six multipliers start at 1 and keep that value on a template whose stream omits
			// this block.
			this.strengthHpMultiplier = 1f;
			this.strengthAttackMultiplier = 1f;
			this.strengthArmorMultiplier = 1f;
			this.tendencyHpMultiplier = 1f;
			this.tendencyAttackMultiplier = 1f;
			this.tendencyArmorMultiplier = 1f;
		}
		public void Load(IOctetsReader reader)
		{
			this.dynamicAttributeType = (DynamicAttributeEnableType)reader.ReadUInt16();
			this.strengthHpMultiplier = reader.ReadSingle();
			this.strengthAttackMultiplier = reader.ReadSingle();
			this.strengthArmorMultiplier = reader.ReadSingle();
			this.tendencyHpMultiplier = reader.ReadSingle();
			this.tendencyAttackMultiplier = reader.ReadSingle();
			this.tendencyArmorMultiplier = reader.ReadSingle();
		}
		public ushort GetMetadataType()
		{
			return 10397;
		}
		public DynamicAttributeEnableType dynamicAttributeType;
		public float strengthHpMultiplier;
		public float strengthAttackMultiplier;
		public float strengthArmorMultiplier;
		public float tendencyHpMultiplier;
		public float tendencyAttackMultiplier;
		public float tendencyArmorMultiplier;
	}
}
