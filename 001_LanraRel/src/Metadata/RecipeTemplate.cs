/*
 * Describes a crafting recipe, its ingredient slots and the rules for matching stock items to a
 * slot. Load reads the group id, a flagged array of Item slots and five Int32 values, with id
 * last. GetRecipesOfGroup fills a static map from group to recipes with one scan of the loaded
 * RecipeTemplate table. ClearRecipeTemplateBuffer resets the map and its flag so the next lookup
 * scans again. A slot matches an item by exact id, or else by type, quality, level and career in
 * turn.
 */
using System;
using System.Security.Cryptography;
using System.Collections.Generic;
using Unique.IO;
using System.Runtime.CompilerServices;

namespace Metadata
{
    [Lua.Wrappable]
    public sealed class RecipeTemplate : Template, ILoadable
    {
        public int recipe_group_id;
        public RecipeTemplate.Item[] items;
        public int loot_id;
        public int gold_need;
        public int success_rate;
        public int expo_product_id;
        public int expo_product_count;

        public RecipeTemplate()
        {
        }
        #region ILoadable implementation

        /// <summary>
        /// Static cache from recipe_group_id to recipes, shared by all instances. _templatesFilled
        /// records that the one scan has run.
        /// </summary>
        private static Dictionary<int, List<RecipeTemplate>> _templates = new Dictionary<int, List<RecipeTemplate>>(); 
        private static bool _templatesFilled = false;

		/// <summary>
		/// groupId 0 returns null, and a non-empty cached list returns at once. Otherwise an empty
		/// list is stored for the group before the scan, so the scan appends this group's recipes
		/// into that same object, which is then returned. For example, a first call for group 7
		/// with two recipes stores [], the scan adds both, and the caller gets a list of two. A
		/// null table leaves the flag false, so a later call scans again.
		/// </summary>
		public static List<RecipeTemplate> GetRecipesOfGroup(int groupId)
		{
            List<RecipeTemplate> list = null;
            if (0 != groupId)
            {
                _templates.TryGetValue(groupId, out list);
                if (null != list && list.Count > 0)
                {
                    return list;
                }
                if (null == list)
                {
                    list = new List<RecipeTemplate>(0);
                    _templates[groupId] = list;
                }
                // One scan sorts every recipe into its group. A group still empty afterwards stays
                // empty until the cache is cleared.
                TemplateTable templateTable = MetadataManager.Instance.GetTemplateTable<RecipeTemplate>(false);
                if (null != templateTable && !_templatesFilled)
                {
                    _templatesFilled = true;
					foreach (var i in templateTable.Values) 
                    {
                        RecipeTemplate recipe = i as RecipeTemplate;
                        if (null != recipe)
                        {
                            List<RecipeTemplate> recipesOfGroup = null;
                            _templates.TryGetValue(recipe.recipe_group_id, out recipesOfGroup);
                            if (null == recipesOfGroup)
                            {
                                recipesOfGroup = new List<RecipeTemplate>(0);
                                _templates[recipe.recipe_group_id] = recipesOfGroup;
                            }
                            recipesOfGroup.Add(recipe);
                        }
                    }
                }
            }

			return list;
		}

        /// <summary>
        /// Each cached list is emptied before the map is dropped, so any list a caller still holds
        /// from GetRecipesOfGroup becomes empty too. Resetting the flag makes the next lookup scan
        /// the table again. It is an instance method but touches only static state.
        /// </summary>
        public void ClearRecipeTemplateBuffer()
        {
            Dictionary<int, List<RecipeTemplate>>.Enumerator recipeIter = _templates.GetEnumerator();
            while (recipeIter.MoveNext())
            {
                KeyValuePair<int, List<RecipeTemplate>> recipeKeyValue = recipeIter.Current;
                List<RecipeTemplate> listRecipeTemplates = recipeKeyValue.Value;

                if (null != listRecipeTemplates)
                {
                    listRecipeTemplates.Clear();
                }
            }

            _templates.Clear();
            _templatesFilled = false;
        }

		//判断配方物品是不是为空
		public static bool IsRecipeItemEmpty(RecipeTemplate.Item recipeItem)
		{
			// && binds tighter than ||, so this reads: null, or both id and item_type are 0. An id
			// of 0 with a nonzero type is not empty.
			if (recipeItem == null || recipeItem.id == 0 && recipeItem.item_type == 0)
				return true;

			return false;
		}
		//判断库存物品和配方所需物品是否匹配
		public static bool IsRecipeItemMatchStockItem(RecipeTemplate.Item recipeItem, ItemBaseTemplate stockItemTemplate)
		{
			if (recipeItem == null || null == stockItemTemplate)
				return false;

			// A nonzero id demands that exact item and skips every other rule.
			if (recipeItem.id != 0)
				return recipeItem.id == stockItemTemplate.id;

            if (_match_stock_item_type(recipeItem, stockItemTemplate) &&
                _match_stock_item_quality(recipeItem, stockItemTemplate.quality) &&
                _match_stock_item_required_level(recipeItem, stockItemTemplate.required_level) &&
                _match_stock_item_career(recipeItem, stockItemTemplate.career_mask))
				return true;

			return false;
		}
		//判断配方物品的优劣，用于判断一匹配到一个库存物品时，是否需要去做下一个匹配
		public static bool IsRecipeItemBetterThan(RecipeTemplate.Item lhs, RecipeTemplate.Item rhs)
		{
			if (rhs == null)
				return true;

			if (lhs == null)
				return false;

			// A fixed-id lhs wins even when rhs also has a fixed id, so two such slots each count
			// as better than the other.
			if (lhs.id != 0)//必须使用指定物品
				return true;

			if (rhs.id != 0)//必须使用指定物品
				return false;

			// lhs loses only when its range is strictly wider at both ends. For example, lhs
			// quality 1..5 against rhs 2..4 gives false, while 2..4 against 1..5, or two equal
			// ranges, fall through to true.
			if (lhs.quality_min < rhs.quality_min && lhs.quality_max > rhs.quality_max)
				return false;

			if (lhs.level_min < rhs.level_min && lhs.level_max > rhs.level_max)
				return false;

			return true;
		}
		//制作信息中lua打开制作面板要查找到需要的制作物品数量，以判断哪些装备该高亮，此函数提供lua一个访问配方物品的接口
		public static int GetRecipeItemFieldForLua(RecipeTemplate.Item item, string key)
		{
			if (item != null)
				return item.GetRecipeItemFieldForLua(key);
			return 0;
		}

        /// <summary>
        /// Codes 1 to 4 each map to one template class, 5 accepts a weapon or an armor, and any
        /// other code, including 0, matches nothing. Subtype 0 accepts any item of that class;
        /// otherwise it must equal the class's own type field. For example, item_type 2 with
        /// subtype 3 matches only an ArmorItemTemplate whose armor_type is 3.
        /// </summary>
        private static bool _match_stock_item_type(RecipeTemplate.Item recipeItem, ItemBaseTemplate stockItemTemplate)
        {
            if (recipeItem.item_type == 1)
            {
                WeaponItemTemplate weapon = stockItemTemplate as WeaponItemTemplate;
                if (null != weapon)
                {
                    if (recipeItem.subtype == 0 || recipeItem.subtype == weapon.weapon_type)
                    {
                        return true;
                    }
                }

                return false;
            }
            if (recipeItem.item_type == 2)
            {
                ArmorItemTemplate armor = stockItemTemplate as ArmorItemTemplate;
                if (null != armor)
                {
                    if (recipeItem.subtype == 0 || recipeItem.subtype == armor.armor_type)
                    {
                        return true;
                    }
                }
                return false;
            }
            if (recipeItem.item_type == 3)
            {
                PropsItemTemplate props = stockItemTemplate as PropsItemTemplate;
                if (null != props)
                {
                    if (recipeItem.subtype == 0 || recipeItem.subtype == props.sub_type)
                    {
                        return true;
                    }
                }
                return false;
            }
            if (recipeItem.item_type == 4)
            {
                MiscItemTemplate misc = stockItemTemplate as MiscItemTemplate;
                if (null != misc)
                {
                    if (recipeItem.subtype == 0 || recipeItem.subtype == misc.sub_type)
                    {
                        return true;
                    }
                }
                return false;
            }
            if (recipeItem.item_type == 5)
            {
                WeaponItemTemplate weapon = stockItemTemplate as WeaponItemTemplate;
                ArmorItemTemplate armor = stockItemTemplate as ArmorItemTemplate;
                if (null != weapon)
                {
                    return recipeItem.subtype == 0 || recipeItem.subtype == weapon.weapon_type;
                }
                if (null != armor)
                {
                    return recipeItem.subtype == 0 || recipeItem.subtype == armor.armor_type;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Both bounds at 0 means no limit. Otherwise the range is inclusive, so min 2 and max 4
        /// accept quality 2, 3 and 4.
        /// </summary>
        private static bool _match_stock_item_quality(RecipeTemplate.Item recipeItem, int quality)
        {
            if (recipeItem.quality_min == 0 && recipeItem.quality_max == 0)
            {
                return true;
            }
            return quality >= recipeItem.quality_min && quality <= recipeItem.quality_max;
        }

        /// <summary>
        /// The same rule as for quality, applied to the item's required_level: 0 and 0 accept any
        /// level, otherwise min..max inclusive.
        /// </summary>
        private static bool _match_stock_item_required_level(RecipeTemplate.Item recipeItem, int required_level)
        {
            if (recipeItem.level_min == 0 && recipeItem.level_max == 0)
            {
                return true;
            }
            return required_level >= recipeItem.level_min && required_level <= recipeItem.level_max;
        }

        /// <summary>
        /// Career 0 accepts any item. Otherwise career_mask must equal it exactly, so career 2
        /// matches mask 2 but not mask 3.
        /// </summary>
        private static bool _match_stock_item_career(RecipeTemplate.Item recipeItem, int career_mask)
        {
            return recipeItem.career == 0 || recipeItem.career == career_mask;
        }

        /// <summary>
        /// Slots come as a count, then a presence flag per slot. A false flag leaves a null slot,
        /// which IsRecipeItemEmpty treats as empty. The five Int32 settings and then id follow the
        /// slots.
        /// </summary>
        public override void Load(IOctetsReader reader)
        {
            //load 7
            this.recipe_group_id = reader.ReadInt32();
            this.items = new RecipeTemplate.Item[reader.ReadInt32()];
            for (int i = 0; i < this.items.Length; i++)
            {
                if (reader.ReadBoolean())
                {
                    this.items[i] = (RecipeTemplate.Item)MetaFactory.Create(MetadataType.RecipeTemplate_Item);
                    this.items[i].Load(reader);
                }
            }
            this.loot_id = reader.ReadInt32();
            this.gold_need = reader.ReadInt32();
            this.success_rate = reader.ReadInt32();
            this.expo_product_id = reader.ReadInt32();
            this.expo_product_count = reader.ReadInt32();	
            this.id = reader.ReadInt32();
        }
        
        public override ushort GetMetadataType()
        {
            return 10590;
        }
        #endregion
        
        /// <summary>
        /// One ingredient slot. It names either a fixed item id or, when id is 0, a filter by type,
        /// subtype, quality range, level range and career, which the matching helpers apply.
        /// </summary>
        public sealed class Item : IMetadata, ILoadable
        {
            public int id;						//物品id，指定使用特定id的物品，如果填0，使用如下字段
            public int count;

            public int item_type;			//1:武器样式 2：防具样式 3：道具样式 4：材料样式 5：可镶嵌宝石（武器和防具）
            public int subtype;				//子类型

            public int quality_min;			//quality成立条件：不填（或==0），或者 >= quality_min && <= quality_max
            public int quality_max;

            public int level_min;			//level成立条件：不填（或==0），或者 >= level_min && <= level_max
            public int level_max;

            public int career;				//如果填0，所有职业都可以做，如果填某个数，去匹配使用该职业限制的物品
            public Item()
            {
            }
            /// <summary>
            /// Maps a field name to its value using exact, case-sensitive string compares. An
            /// unknown key writes to stderr and returns 0, which a caller cannot tell apart from a
            /// field that holds 0.
            /// </summary>
            public int GetRecipeItemFieldForLua(string key)
			{
				if (key == "id") return id;
				if (key == "count") return count;
				if (key == "item_type") return item_type;
				if (key == "subtype") return subtype;
				if (key == "quality_min") return quality_min;
				if (key == "quality_max") return quality_max;
				if (key == "level_min") return level_min;
				if (key == "level_max") return level_max;
				if (key == "career") return career;
				
				Console.Error.WriteLine("unknown field: {0}", key);
				return 0;
			}
			#region ILoadable implementation
            
            public void Load(IOctetsReader reader)
            {
                //load 9
                this.id = reader.ReadInt32();
                this.count = reader.ReadInt32();
                this.item_type = reader.ReadInt32();
                this.subtype = reader.ReadInt32();
                this.quality_min = reader.ReadInt32();
                this.quality_max = reader.ReadInt32();
                this.level_min = reader.ReadInt32();
                this.level_max = reader.ReadInt32();
                this.career = reader.ReadInt32();
            }
            
            public ushort GetMetadataType()
            {
                return 10591;
            }
            #endregion
        }
    }
}
