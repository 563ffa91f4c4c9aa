/*
 * Reads attack, armor and hp as Int32 values, then the template id last. Unlike the float stats in
 * MapTowerStoreyTemplate, these are integers.
 */
using Unique;
using Unique.IO;
using Unique.Collections;
using Metadata;
namespace Metadata
{
	public sealed class MapWorkReviveBuffTemplate : Template, ILoadable
	{
			public int attack;
			public int armor;
			public int hp;
		public MapWorkReviveBuffTemplate()
		{
		}
		public override void Load(IOctetsReader reader)
		{
			attack = reader.ReadInt32();
			armor = reader.ReadInt32();
			hp = reader.ReadInt32();
			id = reader.ReadInt32();
		}
		public override ushort GetMetadataType()
		{
			return 10396;
		}
	}
}
