/*
 * Map item template. Load reads four map-specific integers, then the shared ItemBaseTemplate
 * fields, then the id, in the fixed order of the stored record.
 */
using Unique;
using Unique.IO;

namespace Metadata
{
    public sealed class MapItemTemplate : ItemBaseTemplate , ILoadable
    {
        public MapItemTemplate()
        {

        }

        public int minmf;
        public int maxmf;
        public int prestage;
        public int difficulty;

			public override void Load(IOctetsReader reader) 
			{
							this.minmf = reader.ReadInt32();
							this.maxmf = reader.ReadInt32();
							this.prestage = reader.ReadInt32();
							this.difficulty = reader.ReadInt32();
							// The shared fields from here on use the same order as the other item
							// Load methods. Moving any read misaligns every field after it,
							// including id.
							this.name.text = reader.ReadString();
							this.description.text = reader.ReadString();
							this.item_type = reader.ReadInt32();
							this.icon_texture_path = reader.ReadString();
							this.model_path = reader.ReadString();
							this.loot_model_path = reader.ReadString();
							this.quality = reader.ReadInt32();
							this.buying_price = reader.ReadInt32();
							this.sellable = reader.ReadBoolean();
							this.selling_price = reader.ReadInt32();
							this.selling_price_type = reader.ReadInt32();
							this.career_mask = reader.ReadInt32();
							this.required_level = reader.ReadInt32();
							this.item_level = reader.ReadInt32();
							this.pile_limit = reader.ReadInt32();
							this.experience_multiplier = reader.ReadSingle();
							this.source_description.text = reader.ReadString();
							this.id = reader.ReadInt32();
    		}

        public override ushort GetMetadataType()
        {
            return 10376;
        }

    }

}
