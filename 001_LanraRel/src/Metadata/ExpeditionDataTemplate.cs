/*
 * Reads three Single stats (attack, armor, hp) and then the template id. The id sits after the
 * stats in the stream, so reordering these reads would shift every value.
 */
using Unique.IO;
using Unique.Collections;

namespace Metadata
{
public sealed class ExpeditionDataTemplate : Template, ILoadable
{
	public float attack;
	public float armor;
	public float hp;

	public override void Load(IOctetsReader reader)
	{
		this.attack = reader.ReadSingle();
		this.armor = reader.ReadSingle();
		this.hp = reader.ReadSingle();
		id = reader.ReadInt32();
	}
	
	public override ushort GetMetadataType() 
	{
		return MetaDataTableType.ExpeditionDataTemplate;
	}
}

}
