/*
 * Misc item template that adds a sub type, an auto-use value, a use type and three generic
 * parameters to the shared item fields. Load reads these six integers first, then the
 * ItemBaseTemplate fields, and ends with the id.
 */
using Unique;
using Unique.IO;

namespace Metadata
{
    public sealed class MiscItemTemplate : ItemBaseTemplate , ILoadable
    {
        public MiscItemTemplate()
        {

        }

        public int sub_type;
        /// <summary>
        /// Stored as an int, not a bool. The value is copied from data and is not interpreted here.
        /// </summary>
        public int autoUse;
        public int use_type;
        public int param1;
        public int param2;
        public int param3;

			/// <summary>
			/// The read order must match the record exactly; one wrong read shifts every field
			/// after it.
			/// </summary>
			public override void Load(IOctetsReader reader) 
			{
							this.sub_type = reader.ReadInt32();
							this.autoUse = reader.ReadInt32();
							this.use_type = reader.ReadInt32();
							this.param1 = reader.ReadInt32();
							this.param2 = reader.ReadInt32();
							this.param3 = reader.ReadInt32();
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
            return 10406;
        }

    }

}
