/*
 * Props item template with a sub type, use settings, three generic parameters and a required item
 * level. It also holds up to two armor and two weapon stat bonuses plus a passive skill. The stat
 * values sit in AttributeValueFloat fields behind exported float properties, while their stat
 * types are plain ints. Load reads the props-specific integers, then the shared item fields and
 * id, and only then the four stat values.
 */
using Unique;
using Unique.IO;
using Lua;

namespace Metadata
{
    public sealed class PropsItemTemplate : ItemBaseTemplate , ILoadable
    {
        public PropsItemTemplate()
        {

        }

        /// <summary>
        /// Values of sub_type that the icon code names. Data fixes none of them, so they take the
        /// numbers after Client.Stock.PropsItemSubType's last one (13).
        /// </summary>
        public enum SubType
        {
            EQUIP_PIECE = 14,
            PET_EXP = 15,
        }

        /// <summary>
        /// Values of use_type; 21 is the pet piece (PetData reads use_type 21 as a pet shard).
        /// </summary>
        public enum UseType
        {
            PET_PIECE = 21,
        }

        public int sub_type;
        public int use_button_type;
        public int autoUse;
        public int use_type;
        public int param1;
        public int param2;
        public int param3;
        public int required_itemlevel;
        public int armor_stat_type1;

        /// <summary>
        /// Backing store for armor_stat_value1. The property converts between float and
        /// AttributeValueFloat on every get and set, and Load writes through the property rather
        /// than this field.
        /// </summary>
        private AttributeValueFloat _armor_stat_value1;
        [Export(ExportFlags.PROPERTY)]
        public float armor_stat_value1
        {
            get { return _armor_stat_value1; }
            set { _armor_stat_value1 = value; }
        }
        public int armor_stat_type2;

        private AttributeValueFloat _armor_stat_value2;
        [Export(ExportFlags.PROPERTY)]
        public float armor_stat_value2
        {
            get { return _armor_stat_value2; }
            set { _armor_stat_value2 = value; }
        }
        public int weapon_stat_type1;

        /// <summary>
        /// The weapon stat values use the same property-over-backing-field pattern and pair with
        /// weapon_stat_type1 and weapon_stat_type2.
        /// </summary>
        private AttributeValueFloat _weapon_stat_value1;
        [Export(ExportFlags.PROPERTY)]
        public float weapon_stat_value1
        {
            get { return _weapon_stat_value1; }
            set { _weapon_stat_value1 = value; }
        }
        public int weapon_stat_type2;

        private AttributeValueFloat _weapon_stat_value2;
        [Export(ExportFlags.PROPERTY)]
        public float weapon_stat_value2
        {
            get { return _weapon_stat_value2; }
            set { _weapon_stat_value2 = value; }
        }
        public int weapon_passive_skill;


			public override void Load(IOctetsReader reader) 
			{
							this.sub_type = reader.ReadInt32();
							this.use_button_type = reader.ReadInt32();
							this.autoUse = reader.ReadInt32();
							this.use_type = reader.ReadInt32();
							this.param1 = reader.ReadInt32();
							this.param2 = reader.ReadInt32();
							this.param3 = reader.ReadInt32();
							this.required_itemlevel = reader.ReadInt32();
							// Only the four stat types are read here. Their values come after the
							// id at the end of the record, so the type and value of one bonus sit
							// far apart in the stream.
							this.armor_stat_type1 = reader.ReadInt32();
							this.armor_stat_type2 = reader.ReadInt32();
							this.weapon_stat_type1 = reader.ReadInt32();
							this.weapon_stat_type2 = reader.ReadInt32();
							this.weapon_passive_skill = reader.ReadInt32();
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
							// These are assigned through the properties, so each float passes
							// through the AttributeValueFloat conversion before it is stored.
							this.armor_stat_value1 = reader.ReadSingle();
							this.armor_stat_value2 = reader.ReadSingle();
							this.weapon_stat_value1 = reader.ReadSingle();
							this.weapon_stat_value2 = reader.ReadSingle();
    		}

        public override ushort GetMetadataType()
        {
            return 10567;
        }

    }

}
