/*
 * Holds the localized names of weapon types, read as a length-prefixed string array in record
 * order.
 */
using Unique;
using Unique.IO;

namespace Metadata
{
    public sealed class WeaponItemConfig : Config , ILoadable
    {
        public WeaponItemConfig()
        {

        }

        public LocaleText[] weapon_type_names;

			public override void Load(IOctetsReader reader) 
			{
							this.weapon_type_names = new LocaleText[reader.ReadInt32()];
					for (int i = 0; i < this.weapon_type_names.Length; i++)
					{
							this.weapon_type_names[i].text = reader.ReadString();
					}
    		}

        public override ushort GetMetadataType()
        {
            return 10778;
        }

    }

}
