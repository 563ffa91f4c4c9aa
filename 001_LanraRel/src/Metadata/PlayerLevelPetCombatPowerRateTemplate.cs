/*
 * Reads one Single combat power rate and then the template id, in that stream order.
 */
using Unique.IO;
using Unique.Collections;

namespace Metadata
{
public sealed class PlayerLevelPetCombatPowerRateTemplate : Template, ILoadable
{
	public float combatPowerRate;

	public override void Load(IOctetsReader reader)
	{
		this.combatPowerRate = reader.ReadSingle();
		this.id = reader.ReadInt32();
	}

	public override ushort GetMetadataType()
	{
		return MetaDataTableType.PlayerLevelPetCombatPowerRate;
	}
}

}
