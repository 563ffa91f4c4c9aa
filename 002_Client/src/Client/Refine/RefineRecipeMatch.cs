/*
 * Decides whether the items in the player's bag can satisfy refine recipes, and picks which recipe
 * a chosen set of bag slots should craft. Bag items are first screened against a recipe group's
 * type, sub-type and quality limits. Each recipe's four ingredient slots are then matched to
 * distinct stacks by trying every order of the slots, using a permutation table built once in the
 * static constructor. Group 3 is checked against ItemUpgradeTemplate entries through
 * RuneRefineRecipeMatch instead of RecipeTemplate recipes. All matching works through static
 * scratch collections that each call clears and refills, so their contents only hold until the
 * next call.
 */
using System;
using System.Collections.Generic;
using Client.Stock;
using Metadata;

namespace Client.Refine
{
    [Lua.Wrappable]
    public static class RefineRecipeMatch
    {
        /// <summary>
        /// Working array that _PermRecipeItem permutes in place; it holds the slot indices 0 to 3
        /// of a recipe's ingredient list.
        /// </summary>
        private static int[] _recipeItemPermBase = null;
        /// <summary>
        /// Size of one permutation block in _recipeItemPerm and the number of ingredient slots read
        /// from each recipe; _CheckRecipeMaterialEnough does nothing when it is zero or less.
        /// </summary>
        private static int _recipeItemPermBaseLen = 4;
        /// <summary>
        /// Every ordering of the four slot indices, flattened: 24 orderings of 4 entries each, 96
        /// ints in all, read in blocks of _recipeItemPermBaseLen.
        /// </summary>
        private static List<int> _recipeItemPerm = null;
        /// <summary>
        /// Length of _recipeItemPerm, set while the table is built; it ends at 96 and bounds the
        /// outer loop in _CheckRecipeMaterialEnough.
        /// </summary>
        private static int _recipeItemPermLen = 0;
        /// <summary>
        /// Screened bag items for CheckRecipeGroupMaterialEnough2, cleared at the start of every
        /// call.
        /// </summary>
        private static List<StockItem> _allBagItemsTmp = new List<StockItem>(0);
        /// <summary>
        /// Stacks already assigned in the ordering currently tried by _CheckRecipeMaterialEnough;
        /// it serves as the exclusion set for _FindBestItemForRecipeItem and is cleared between
        /// orderings and on exit.
        /// </summary>
        private static HashSet<StockItem> _checkedStockItemsTmp = new HashSet<StockItem>();
        private static List<StockItem> _resultTmp = new List<StockItem>(0);
        private static HashSet<StockItem> _resultSetTmp = new HashSet<StockItem>();
        /// <summary>
        /// Separate buffer for IsRecipeNeedAttention, so its scan leaves _allBagItemsTmp untouched.
        /// </summary>
        private static List<StockItem> _allBagItemsTmpForIsRecipeNeedAttention = new List<StockItem>(0);

        /// <summary>
        /// Fills the permutation table before any match can run; _PermRecipeItem appends to the new
        /// list, starting with k = 0 and m = 3.
        /// </summary>
        static RefineRecipeMatch()
        {
            _recipeItemPermBase = new int[] { 0, 1, 2, 3 };
            _recipeItemPerm = new List<int>(24 * 4);
            _recipeItemPerm.Clear();
            _PermRecipeItem(_recipeItemPermBase, 0, _recipeItemPermBase.Length - 1);
        }

        /// <summary>
        /// The body is empty, but calling it still runs the static constructor first, so the
        /// permutation table is built by the time it returns.
        /// </summary>
        public static void PreInit()
        {
        }

        /// <summary>
        /// Returns true as soon as one recipe group passes every check: the template table must
        /// exist, the group must have place_holder 0 and id 9, enough screened bag items must
        /// exist, and at least one recipe of that group must be craftable from them. Because of the
        /// id test, only group 9 can make this true; every other case, including a missing table,
        /// returns false.
        /// </summary>
        public static bool IsRecipeNeedAttention() 
        {
            var recipeTemplateTable = MetadataManager.Instance.GetTemplateTable<RecipeGroupTemplate>(false);
            if (null != recipeTemplateTable)
            {
                _allBagItemsTmpForIsRecipeNeedAttention.Clear();
                for (int i = 0; i < recipeTemplateTable.Values.Count; ++i)
                {
                    // - check RecipeGroupTemplate
                    var recipeGroup = recipeTemplateTable.Values[i] as RecipeGroupTemplate;
                    if (null != recipeGroup 
                        && 0 == recipeGroup.place_holder
                        && 9 == recipeGroup.id)
                    {
                        // - check bag items
                        var playerBag = BagManager.Instance.GetPlayerBag();
                        _allBagItemsTmpForIsRecipeNeedAttention.Clear();
                        playerBag.CollectBagItemsAndSort(_allBagItemsTmpForIsRecipeNeedAttention, 
                            (item) => { return _ScreeningBagItemsForRecipeGroup(recipeGroup, item); },
                            false);
                        // Needs at least one screened item and at least recipe_min_item_count of
                        // them; with a minimum of 3 and only two matching stacks, the group is
                        // rejected before any recipe is tried.
                        var bagItemMatched = (_allBagItemsTmpForIsRecipeNeedAttention.Count > 0) 
                                                && (recipeGroup.recipe_min_item_count <= _allBagItemsTmpForIsRecipeNeedAttention.Count);

                        if (bagItemMatched)
                        {
                            bagItemMatched = _CheckRecipeGroupMaterialEnough(recipeGroup.id, _allBagItemsTmpForIsRecipeNeedAttention);
                        }

                        if (bagItemMatched)
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Reports whether any recipe of the given group can be crafted from the player's bag.
        /// Items are screened with the group's limits and their count is checked against
        /// recipe_min_item_count. Group 3 then tests each ItemUpgradeTemplate through
        /// RuneRefineRecipeMatch, and any other group tests its RecipeTemplate recipes; the first
        /// craftable one ends the search.
        /// </summary>
        public static bool CheckRecipeGroupMaterialEnough2(int recipeGroupId)
        {
            bool ret = false;

            // Cleared before the template lookup, so a missing or place-holder group leaves the
            // list empty.
            _allBagItemsTmp.Clear();
            var recipeGroupTemplate = MetadataManager.Instance.GetTemplate<RecipeGroupTemplate>(recipeGroupId);
            if (recipeGroupTemplate != null && recipeGroupTemplate.place_holder == 0)
            {
                var playerBag = BagManager.Instance.GetPlayerBag();
                playerBag.CollectBagItemsAndSort(_allBagItemsTmp,
                    (item) => { return _ScreeningBagItemsForRecipeGroup(recipeGroupTemplate, item); },
                    false);
            }

            // When the template was not found the list is empty, so Count > 0 fails first and
            // recipeGroupTemplate is never dereferenced.
            var bagItemMatched = ((_allBagItemsTmp != null && _allBagItemsTmp.Count > 0) 
                && !((recipeGroupTemplate.recipe_min_item_count > _allBagItemsTmp.Count)));
            if (bagItemMatched)
            {
                if (recipeGroupId == 3)
                {
                    // - 符文合成  
                    var upgrades = ItemUpgradeTemplate.GetRecipeItems();
                    if (upgrades != null)
                    {
                        for (int j = 0; j < upgrades.Count; ++j)
                        {
                            var recipeUpgrade = upgrades[j];
                            if (RuneRefineRecipeMatch.CheckRecipeMaterialEnough(recipeUpgrade, _allBagItemsTmp))
                            {
                                ret = true;
                                break;
                            }
                        }
                    }
                }

                else
                {
                    // - 物品合成
                    var recipes = RecipeTemplate.GetRecipesOfGroup(recipeGroupId);
                    if (recipes != null)
                    {
                        for (int j = 0; j < recipes.Count; ++j)
                        {
                            var recipe = recipes[j];
                            if (_CheckRecipeMaterialEnough(recipe, _allBagItemsTmp))
                            {
                                ret = true;
                                break;
                            }
                        }
                    }
                }
            }

            return ret;
        }

        // - Private Methods

        private static bool _CheckRecipeGroupMaterialEnough(int recipeGroupId, List<StockItem> stockItems)
        {
            // Same recipe loop as the non-rune branch of CheckRecipeGroupMaterialEnough2, run on a
            // list the caller has already screened; false when the group has no recipes.
            var ret = false;

            var recipes = RecipeTemplate.GetRecipesOfGroup(recipeGroupId);
            if (null != recipes)
            {
                for (int j = 0; j < recipes.Count; ++j)
                {
                    var recipe = recipes[j];
                    if (_CheckRecipeMaterialEnough(recipe, stockItems))
                    {
                        ret = true;
                        break;
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Tries to give each non-empty ingredient slot its own stack. Slots take the biggest
        /// matching stack first, so one order of slots can fail where another succeeds, and trying
        /// all 24 orders finds any assignment that works. Example: slot A needs 2 of X, slot B
        /// needs 5 of X, and the stacks hold 6 and 2. Order A,B gives A the 6-stack and leaves B
        /// with nothing; order B,A gives B the 6 and A the 2, so the recipe passes. recipe.items is
        /// indexed 0 to 3, so it must hold at least four entries.
        /// </summary>
        private static bool _CheckRecipeMaterialEnough(RecipeTemplate recipe, List<StockItem> stockItems)
        {
            var result = false;

            // A null or empty stock list returns false without trying any order.
            if (_recipeItemPermBaseLen > 0 && null != recipe && null != recipe.items && null != stockItems && stockItems.Count > 0)
            {
                var itemsAssigned = false;

                // region 对每种排列方式检查原料是否足够
                _checkedStockItemsTmp.Clear();
                // Each pass reads one block of four indices; for example, i = 4 covers
                // _recipeItemPerm[4] to _recipeItemPerm[7].
                for (int i = 0; i < _recipeItemPermLen; i += _recipeItemPermBaseLen)
                {
                    itemsAssigned = true;
                    _checkedStockItemsTmp.Clear();
                    for (int j = i; j < (i + _recipeItemPermBaseLen); j++)
                    {
                        var recipeItem = recipe.items[_recipeItemPerm[j]];
                        // Empty slots are skipped, so a recipe with only two filled slots passes
                        // when those two each find a stack.
                        if (!RecipeTemplate.IsRecipeItemEmpty(recipeItem))
                        {
                            var stockItem = _FindBestItemForRecipeItem(recipeItem, stockItems, _checkedStockItemsTmp);
                            if (null == stockItem)
                            {
                                itemsAssigned = false;
                                break;
                            }
                            else
                            {
                                // - 参与完成一次合成的背包道具不能是同一叠
                                _checkedStockItemsTmp.Add(stockItem);
                            }
                        }
                    }
                    if (itemsAssigned)
                    {
                        result = true;
                        break;
                    }
                }
                // Clears the shared exclusion set on exit so the next caller starts with it empty.
                itemsAssigned = false;
                _checkedStockItemsTmp.Clear();
            }

            return result;
        }

        /// <summary>
        /// Scans recipes from last to first and keeps, among those with enough material, the one
        /// with the most ingredients according to ExtendedRecipeTemplate.GetRecipeItemsCount. Only
        /// a strictly larger count replaces the current pick, so on a tie the recipe later in the
        /// list wins: with A(2), B(3) and C(3) all craftable, the scan meets C first, keeps it over
        /// B, and returns C. Null when none is craftable.
        /// </summary>
        private static RecipeTemplate _FindHighestMatchedRecipe(List<RecipeTemplate> recipes, List<StockItem> stockItems)
        {
            RecipeTemplate recipe = null;

            if (null != recipes && recipes.Count > 0) 
            {
                for (int i = recipes.Count - 1; i >= 0; --i)
                {
                    var r = recipes[i];
					var materialIsEnough = _CheckRecipeMaterialEnough(r, stockItems);
					if (materialIsEnough)
					{
                        if (null == recipe)
                        {
					        recipe = r;
                        }
                        else
                        {
                            var currRecipeItemsCount = ExtendedRecipeTemplate.GetRecipeItemsCount(recipe);
                            var newRecipeItemsCount = ExtendedRecipeTemplate.GetRecipeItemsCount(r);
                            // - higher recipe, 修改策划需求，原料多的合成公式，优先合成
                            if (currRecipeItemsCount < newRecipeItemsCount)
                            {
                                recipe = r;
                            }
                        }
					}
                }
            }

            return recipe;
        }

        /// <summary>
        /// 输入材料道具的栏索引，匹配最顶级的合成公式
        /// </summary>
        /// <param name="groupId"></param>
        /// <param name="stockPositions"></param>
        /// <returns></returns>
        public static RecipeTemplate FindHighestMatchedRecipe(int groupId, List<int> stockPositions)
        {
            // Builds the stock list from the given bag slots, in the given order, and returns the
            // best craftable recipe of the group. Null when the group has no recipes, the position
            // list is null or empty, the bag is missing or nothing is craftable.
            RecipeTemplate highestRecipe = null;
            var recipes = RecipeTemplate.GetRecipesOfGroup(groupId);
            if (null != recipes && null != stockPositions)
            {
                var matItemesCount = stockPositions.Count;
                if (matItemesCount > 0)
                {
                    var playerBag = BagManager.Instance.GetPlayerBag();
                    if (null != playerBag)
                    {
                        var stockItems = new List<StockItem>(0);
                        for (int i = 0; i < matItemesCount; ++i)
                        {
                            var stockIdx = stockPositions[i];
                            var stockItem = playerBag.GetItemAt(stockIdx);
                            // Whatever GetItemAt returns is added as is; null entries are skipped
                            // later by _FindBestItemForRecipeItem.
                            stockItems.Add(stockItem);
                        }
                        highestRecipe = _FindHighestMatchedRecipe(recipes, stockItems);
                    }
                }
            }

            return highestRecipe;
        }
        

        /// <summary>
        /// Returns the matching stack with the highest count that holds at least the slot's count
        /// and is not in excludeItems; a slot count of zero or less counts as 1. On equal counts
        /// the earlier stack is kept. Null when nothing fits, when stockItems is null or when the
        /// slot is empty.
        /// </summary>
        private static StockItem _FindBestItemForRecipeItem(RecipeTemplate.Item recipeItem, List<StockItem> stockItems, HashSet<StockItem> excludeItems)
        {
            var result = default(StockItem);
            if (null != stockItems && !RecipeTemplate.IsRecipeItemEmpty(recipeItem))
            {
                var recipeItemCount = recipeItem.count > 0 ? recipeItem.count : 1;
                for (int iStockItem = 0; iStockItem < stockItems.Count; iStockItem++)
                {
                    var stockItem = stockItems[iStockItem];
                    if (stockItem != null && recipeItemCount <= stockItem.GetCount()
                        && RecipeTemplate.IsRecipeItemMatchStockItem(recipeItem, stockItem.GetTemplate()))
                    {
                        if (null == excludeItems || !excludeItems.Contains(stockItem))
                        {
                            if (null == result)
                            {
                                result = stockItem;
                            }
                            else if(stockItem.GetCount() > result.GetCount())
                            {
                                result = stockItem;
                            }
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Filter passed to CollectBagItemsAndSort: an item passes when it meets at least one type
        /// limit and at least one quality limit. A null or empty limit array accepts everything,
        /// and a 0 inside an entry is a wildcard. Example: a type limit of {item_type 5, sub_type
        /// 0} with qualities {3} accepts any type-5 item of quality 3, whatever its sub-type.
        /// </summary>
        private static bool _ScreeningBagItemsForRecipeGroup(RecipeGroupTemplate group, StockItem item)
        {
            // 筛选条件: 物品类型和子类型，物品品质
            if (null != item && null != group)
            {
                var itemTmpl = item.GetTemplate();

                var itemTypeMatch = false;
                if (null != group.item_type_limits && group.item_type_limits.Length > 0)
                {
                    foreach (var _type in group.item_type_limits)
                    {
                        if (null != _type)
                        {
                            if (0 == _type.item_type || _type.item_type == itemTmpl.item_type)
                            {
                                // Sub-type is read only from PropsItemTemplate or
                                // MiscItemTemplate; any other template counts as sub-type 0 and so
                                // passes only entries whose sub_type is 0.
                                int itemSubType = 0;
                                var asPropsItem = itemTmpl as PropsItemTemplate;
                                var asMaterialItem = itemTmpl as MiscItemTemplate;
                                if (null != asPropsItem)
                                {
                                    itemSubType = asPropsItem.sub_type;
                                }
                                if (null != asMaterialItem)
                                {
                                    itemSubType = asMaterialItem.sub_type;
                                }

                                if (0 == _type.sub_type || itemSubType == _type.sub_type)
                                {
                                    itemTypeMatch = true;
                                    break;
                                }
                            }
                        }
                    }
                }
                else
                {
                    itemTypeMatch = true;
                }
                if (!itemTypeMatch)
                {
                    return false;
                }

                var itemQualityMatch = false;
                if (null != group.item_quality_limits && group.item_quality_limits.Length > 0)
                {
                    foreach (var quality in group.item_quality_limits)
                    {
                        if (0 == quality || quality == itemTmpl.quality)
                        {
                            itemQualityMatch = true;
                            break;
                        }
                    }
                }
                else
                {
                    itemQualityMatch = true;
                }
                if (!itemQualityMatch)
                {
                    return false;
                }

                return true;
            }
            return false;
        }

        /// <summary>
        /// Recursive swap permutation: for position k it swaps each later element into k, recurses
        /// for k + 1, then swaps back so permBase is restored before the next choice. When k passes
        /// m, the current order of permBase[0..m] is appended as one block. Starting from
        /// {0,1,2,3}, the first blocks are 0123, 0132 and 0213.
        /// </summary>
        private static void _PermRecipeItem(int[] permBase, int k, int m)
        {
            // Negative bounds append nothing.
            if (k < 0 || m < 0)
            {
                return;
            }
            if (k > m)
            {
                for (int j = 0; j <= m; ++j)
                {
                    _recipeItemPerm.Add(permBase[j]);
                }
            }
            else
            {
                for (int i = k; i <= m; i++)
                {
                    var temp = permBase[k];
                    permBase[k] = permBase[i];
                    permBase[i] = temp;
                    _PermRecipeItem(permBase, k + 1, m);
                    temp = permBase[k];
                    permBase[k] = permBase[i];
                    permBase[i] = temp;
                }
            }
            // Updated after every call, so the outermost call leaves the full table length.
            _recipeItemPermLen = _recipeItemPerm.Count;
        }
    }
}
