/*
 * Reads eight Single base stats in declared field order, then the template id.
 */
using Unique.IO;
using Unique.Collections;

namespace Metadata
{
public sealed class ExpeditionPlayerBaseStatTemplate : Template, ILoadable
{
	public float healthPoint;
	public float attackPoint;
	public float armorPoint;
	public float criticalHitChanceRating;
	public float criticalHitDamageRating;
	public float blockChanceRating;
	public float blockDamageRating;
	public float attackSpeedRating;

	public override void Load(IOctetsReader reader)
	{
		// The order of these reads is the stream layout. Adding or moving a field shifts every
		// value after it, including the id read last.
		this.healthPoint = reader.ReadSingle();
		this.attackPoint = reader.ReadSingle();
		this.armorPoint = reader.ReadSingle();
		this.criticalHitChanceRating = reader.ReadSingle();
		this.criticalHitDamageRating = reader.ReadSingle();
		this.blockChanceRating = reader.ReadSingle();
		this.blockDamageRating = reader.ReadSingle();
		this.attackSpeedRating = reader.ReadSingle();
		id = reader.ReadInt32();
	}
	
	public override ushort GetMetadataType() 
	{
		return MetaDataTableType.ExpeditionPlayerBaseStatTemplate;
	}
}

}
