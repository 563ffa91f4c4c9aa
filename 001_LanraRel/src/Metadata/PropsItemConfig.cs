/*
 * Holds the localized names of props item sub types, read as a length-prefixed string array.
 */
using Unique;
using Unique.IO;

namespace Metadata
{
    public sealed class PropsItemConfig : Config , ILoadable
    {
        public PropsItemConfig()
        {

        }

        public LocaleText[] sub_type_names;

			public override void Load(IOctetsReader reader) 
			{
							// A count of zero leaves an empty array rather than null, and entry i
							// of the record fills slot i.
							this.sub_type_names = new LocaleText[reader.ReadInt32()];
					for (int i = 0; i < this.sub_type_names.Length; i++)
					{
							this.sub_type_names[i].text = reader.ReadString();
					}
    		}

        public override ushort GetMetadataType()
        {
            return 10566;
        }

    }

}
