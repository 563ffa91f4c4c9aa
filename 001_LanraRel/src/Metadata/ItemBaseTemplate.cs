/*
 * Holds the item fields shared by every item template kind and builds one lookup that spans all of
 * them. Init pulls the armor, weapon, misc, props, map and fashion template tables from
 * MetadataManager and copies them into a single static table. GetTemplate runs Init on first use
 * and then looks the id up in that table. The subclasses shown fill the shared fields in their own
 * Load methods, so the defaults set here last only until a record is read.
 */
using System;
using Lua;

using Unique;
using Unique.IO;
using Unique.Collections;
using Client;

using Vec3 = UnityEngine.Vector3;
using Quat = UnityEngine.Quaternion;
using Color = UnityEngine.Color;

namespace Metadata
{
    [Wrappable]
    public abstract class ItemBaseTemplate : Template
    {        
        protected ItemBaseTemplate() { }

        public LocaleText name;
        public LocaleText description;
        public int item_type;
        public string icon_texture_path;
        public string model_path;//模型
        public string loot_model_path;//掉落模型
        /// <summary>
        /// Defaults to 1 until a subclass Load overwrites it. GetQuality casts this number straight
        /// to StockItemQuality.
        /// </summary>
        public int quality = 1;
        public int buying_price;
        public bool sellable;//可出售
        public int selling_price;
        public int selling_price_type;
        /// <summary>
        /// 0x0F sets the four low bits. Each shown Load replaces it with the value read from the
        /// stream.
        /// </summary>
        public int career_mask = 0x0F;
        public int required_level;
        public int item_level;
        public int pile_limit = 1;
        public float experience_multiplier = 1.0f;
        public LocaleText source_description;
        
        /// <summary>
        /// Combined id-to-template table across all six item kinds. It is null until Init runs and
        /// is then reused for every later lookup.
        /// </summary>
        private static TemplateTable _templates;

        /// <summary>
        /// Returns null and writes to standard error when the id is missing from the merged table.
        /// The same happens when the id maps to something other than an ItemBaseTemplate, because
        /// the as-cast then yields null.
        /// </summary>
        public static ItemBaseTemplate GetTemplate(int idTemplate)
        {
            // The first lookup pays for merging all six tables.
            if (_templates == null)
            {
                Init();
            }

            if (_templates != null)
            {
                ItemBaseTemplate template = _templates.GetEx(idTemplate) as ItemBaseTemplate; 
                
                if (template == null)
                {
                    Console.Error.WriteLine("Invalid idTemplate = {0}", idTemplate);
                }
                
                return template;
            }
            else
            {
                Console.Error.WriteLine( "_templates should not be null" );
            }
            
            return null;
        }
        
        public static void Init()
        {
            // Does nothing once _templates is set, so repeated calls do no work. Tables are added
            // in a fixed order: armor, weapon, misc, props, map, fashion.
            if (_templates == null)
            {
                MetadataManager manager = MetadataManager.Instance;
                _templates = new TemplateTable(512);
                
                var armorItemTemplates = manager.GetTemplateTable<ArmorItemTemplate>(true);
                _templates.AddRangeEx(armorItemTemplates);
                
                var weaponItemTemplates = manager.GetTemplateTable<WeaponItemTemplate>(true);
                _templates.AddRangeEx(weaponItemTemplates);
                
                var miscItemTemplates = manager.GetTemplateTable<MiscItemTemplate>(true);
                _templates.AddRangeEx(miscItemTemplates);

                var propsItemTemplates = manager.GetTemplateTable<PropsItemTemplate>(true);
                _templates.AddRangeEx(propsItemTemplates);

                var mapItemTemplates = manager.GetTemplateTable<MapItemTemplate>(true);
                _templates.AddRangeEx(mapItemTemplates);

                var fashionItemTemplates = manager.GetTemplateTable<FashionItemTemplate>(true);
                _templates.AddRangeEx(fashionItemTemplates);
            }
        }

        /// <summary>
        /// 请用ItemBaseTemplate.GetTemplate(int idTemplate)代替
        /// </summary>
        public static TemplateTable GetTemplateTable()
        {
            // Does not call Init, so this returns null until GetTemplate or Init has run.
            return _templates;
        }

        public StockItemQuality GetQuality()
        {
            // The cast does no range check, so a quality number with no matching StockItemQuality
            // member comes back as an unnamed enum value.
            return (StockItemQuality)quality;
        }
    }

}
