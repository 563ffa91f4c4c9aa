/*
 * Reads a recipe group: a localized name and description, an icon string, four Int32 values, then
 * two limit arrays and a minimum item count, ending with the id. The type limits use a count plus
 * a presence flag per slot; each present ItemTypeLimit is created through MetaFactory and reads
 * its own two Int32s from the same reader. The quality limits are a plain counted Int32 array.
 */
using System.Security.Cryptography;
using Unique.IO;

namespace Metadata
{
    public sealed class RecipeGroupTemplate : Template, ILoadable
    {
        public LocaleText recipe_name;
        public string recipe_icon;
        public LocaleText recipe_description;

        public int required_level;
        public int must_learn;
        public int auto_add;
        public int place_holder;

        public RecipeGroupTemplate.ItemTypeLimit[] item_type_limits;
        public int[] item_quality_limits;

        public int recipe_min_item_count;

        public RecipeGroupTemplate()
        {
        }
        #region ILoadable implementation

        public override void Load(IOctetsReader reader)
        {
            this.recipe_name.text = reader.ReadString();
            this.recipe_icon = reader.ReadString();
            this.recipe_description.text = reader.ReadString();
            this.required_level = reader.ReadInt32();
            this.must_learn = reader.ReadInt32();
            this.auto_add = reader.ReadInt32();
            this.place_holder = reader.ReadInt32();
            // A false flag leaves its slot null, so item_type_limits can hold null entries.
            this.item_type_limits = new RecipeGroupTemplate.ItemTypeLimit[reader.ReadInt32()];
            for (int i = 0; i < this.item_type_limits.Length; i++)
            {
                if (reader.ReadBoolean())
                {
                    this.item_type_limits[i] = (RecipeGroupTemplate.ItemTypeLimit)MetaFactory.Create(MetadataType.RecipeGroupTemplate_ItemTypeLimit);
                    this.item_type_limits[i].Load(reader);
                }
            }
            // There are no presence flags here: every slot gets a value, and a count of zero gives
            // an empty array.
            this.item_quality_limits = new int[reader.ReadInt32()];
            for (int j = 0; j < this.item_quality_limits.Length; j++)
            {
                this.item_quality_limits[j] = reader.ReadInt32();
            }
            // recipe_min_item_count and id follow both arrays, so these reads depend on each array
            // consuming exactly its own values.
            this.recipe_min_item_count = reader.ReadInt32();
            this.id = reader.ReadInt32();
        }
        
        public override ushort GetMetadataType()
        {
            return 10588;
        }
        #endregion
        
        public sealed class ItemTypeLimit : IMetadata, ILoadable
        {
            public int item_type;
            public int sub_type;

            public ItemTypeLimit()
            {
            }
            #region ILoadable implementation

            public void Load(IOctetsReader reader)
            {
                //load 2
                this.item_type = reader.ReadInt32();
                this.sub_type = reader.ReadInt32();
            }
            
            public ushort GetMetadataType()
            {
                return 10589;
            }
            #endregion
        }
    }
}
