/*
 * Matches bag stacks against rune upgrade entries, each of which asks for one source item in a
 * given amount. Selected bag slots are turned into stock items, and the upgrade list is scanned
 * from its end; the first entry that some single stack can pay for is returned.
 */
using Client.Stock;
using System.Collections.Generic;
using Metadata;

namespace Client.Refine
{
    [Lua.Wrappable]
    public static class RuneRefineRecipeMatch
    {
        /// <summary>
        /// Null when there are no upgrade entries, the position list is null or empty, the bag is
        /// missing or no entry can be paid; null results from GetItemAt are kept and skipped by the
        /// check.
        /// </summary>
        public static ItemUpgradeTemplate FindHighestMatchedRecipe(List<int> stockPositions)
        {
            ItemUpgradeTemplate highestRecipe = null;
            var recipeItems = ItemUpgradeTemplate.GetRecipeItems();

            if (null != recipeItems && null != stockPositions)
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
                            stockItems.Add(stockItem);
                        }
                        highestRecipe = _FindHighestMatchedRecipe(recipeItems, stockItems);
                    }
                }
            }

            return highestRecipe;
        }

        /// <summary>
        /// Scanning from the last entry means that when several entries can be paid, the one latest
        /// in the list is returned.
        /// </summary>
        private static ItemUpgradeTemplate _FindHighestMatchedRecipe(List<ItemUpgradeTemplate> recipes, List<StockItem> stockItems)
        {
            ItemUpgradeTemplate recipe = null;

            if (null != recipes && recipes.Count > 0)
            {
                for (int i = recipes.Count - 1; i >= 0; --i)
                {
                    var r = recipes[i];
                    var materialIsEnough = CheckRecipeMaterialEnough(r, stockItems);
                    if (materialIsEnough)
                    {
                        recipe = r;
                        break;
                    }
                }
            }

            return recipe;
        }

        /// <summary>
        /// One stack must hold the template id and at least the count on its own; counts from
        /// several stacks are never added. Example: src_item_count 5 with two stacks of 3 fails. A
        /// count of zero or less counts as 1, and an id of zero or less becomes 0.
        /// </summary>
        public static bool CheckRecipeMaterialEnough(ItemUpgradeTemplate recipe, List<StockItem> stockItems)
        {
            var isEnough = false;

            if (null != recipe && null != stockItems && stockItems.Count > 0)
            {
                var recipeItemCount = recipe.src_item_count > 0 ? recipe.src_item_count : 1;
                var recipeItemID = recipe.src_item_id > 0 ? recipe.src_item_id : 0;
                for (int iStockItem = 0; iStockItem < stockItems.Count; ++iStockItem)
                {
                    var stockItem = stockItems[iStockItem];
                    if (null != stockItem && recipeItemID == stockItem.GetTemplateID() 
                        && recipeItemCount <= stockItem.GetCount())
                    {
                        isEnough = true;
                        break;
                    }
                }
            }

            return isEnough;
        }
    }
}
