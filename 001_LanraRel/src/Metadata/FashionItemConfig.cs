// This source file is automatically generated, please do not modify.
namespace Metadata
{
    public sealed class FashionItemConfig : Config, ILoadable 
    {
        public LocaleText[] type_name = new LocaleText[4];

        public override void Load (Unique.IO.IOctetsReader reader)
        {
            // The 4-element default is replaced by an array sized from the stream. Each element's
            // text is then read in order with no presence flag, unlike the object arrays in the
            // other configs.
            type_name = new LocaleText[reader.ReadInt32()];
            for (int type_nameIndex=0 ; type_nameIndex<type_name.Length ; ++type_nameIndex)
            {
                type_name[type_nameIndex].text = reader.ReadString();
            }
        }

        public override ushort GetMetadataType() { return 10244; }
    }
}
