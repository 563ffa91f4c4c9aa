/*
 * Describes a conversion recipe from a count of one item to a count of another. Every such
 * template is cached in a static list on first request. The two static checks test whether a stock
 * item is a recipe's source and whether enough of it is held.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lua;

using Unique;
using Unique.IO;

namespace Metadata
{
	[Wrappable]
	public sealed class ItemUpgradeTemplate : Template , ILoadable
	{
		public ItemUpgradeTemplate()
		{

		}

		public int src_item_id;
		public int src_item_count;
		public int dst_item_id;
		public int dst_item_count;

		/// <summary>
		/// Shared cache filled by GetRecipeItems. Callers receive this list itself, so any changes
		/// they make persist for all later callers.
		/// </summary>
		private static List<ItemUpgradeTemplate> _templates = new List<ItemUpgradeTemplate>(4);
		public static List<ItemUpgradeTemplate> GetRecipeItems()
		{
			// An empty result is not remembered. If the table is missing or holds no templates,
			// the next call looks again.
			if (_templates.Count <= 0)
			{
				TemplateTable templateMaps = MetadataManager.Instance.GetTemplateTable<ItemUpgradeTemplate>(false);
				if (templateMaps != null)
				{
					foreach (var pair in templateMaps)
					{
						var template = pair.Value as ItemUpgradeTemplate;
						if (template != null)
						{
							_templates.Add(template);
						}
					}
				}

			}
			return _templates;

		}

		/// <summary>
		/// Example: with src_item_count 3, a count of 5 gives true. A count of 2 gives false even
		/// when the item matches.
		/// </summary>
		public static bool IsRecipeContainStockItem(ItemUpgradeTemplate recipeTemplate, ItemBaseTemplate stockItemTemplate ,int count)
		{
			bool ret = false;
			if (recipeTemplate!=null && stockItemTemplate!=null && IsRecipeItemMatchStockItem(recipeTemplate, stockItemTemplate) && recipeTemplate.src_item_count <= count)
			{
				return true;
			}
			return ret;
		}

		public static bool IsRecipeItemMatchStockItem(ItemUpgradeTemplate recipeTemplate, ItemBaseTemplate stockItemTemplate)
		{
			if (recipeTemplate == null || stockItemTemplate==null)
			{
				return false;
			}

			// A src_item_id of 0 never matches anything, even a stock item whose id is 0.
			if (recipeTemplate.src_item_id != 0)
			{
				return recipeTemplate.src_item_id == stockItemTemplate.id;
			}

			else
			{
				return false;
			}
		}

			public override void Load(IOctetsReader reader) 
			{
							this.src_item_id = reader.ReadInt32();
							this.src_item_count = reader.ReadInt32();
							this.dst_item_id = reader.ReadInt32();
							this.dst_item_count = reader.ReadInt32();
							this.id = reader.ReadInt32();
    		}

        public override ushort GetMetadataType()
        {
            return 10346;
        }

    }

}
