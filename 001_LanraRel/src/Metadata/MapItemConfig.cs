/*
 * Holds a single localized type name for map items, read as one string from the record.
 */
using Unique;
using Unique.IO;

namespace Metadata
{
    public sealed class MapItemConfig : Config , ILoadable
    {
        public MapItemConfig()
        {

        }

        public LocaleText type_name;

			public override void Load(IOctetsReader reader) 
			{
							this.type_name.text = reader.ReadString();
    		}

        public override ushort GetMetadataType()
        {
            return 10375;
        }

    }

}
