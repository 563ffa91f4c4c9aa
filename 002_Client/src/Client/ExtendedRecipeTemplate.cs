/*
 * Extension helpers over a recipe's item list. One reports whether any entry matches a stock item
 * template with a required count no greater than the given count; the other counts the entries
 * RecipeTemplate does not treat as empty.
 */
using Client;
using Metadata;
using Lua;

namespace Client
{
    [Wrappable]
    internal static class ExtendedRecipeTemplate
    {
        public static bool IsRecipeContainStockItem(this RecipeTemplate recipe, ItemBaseTemplate stockItemTemplate, int count)
        {
            bool contain = false;

            if(null != recipe && null != recipe.items && null != stockItemTemplate)
            {
                foreach(var item in recipe.items)
                {
                    // The search stops at the first entry that passes both tests: an entry needing
                    // 3 passes with count 5, but with count 2 the search moves on.
                    if(RecipeTemplate.IsRecipeItemMatchStockItem(item, stockItemTemplate) && item.count <= count)
                    {
                        contain = true;
                        break;
                    }
                }
            }

            return contain;
        }

        public static int GetRecipeItemsCount(this RecipeTemplate recipe)
        {
            // A null recipe or item list gives 0, the same result as a list holding only empty
            // entries.
            int count = 0;

            if(null != recipe && null != recipe.items)
            {
                foreach(var item in recipe.items)
                {
                    if(!RecipeTemplate.IsRecipeItemEmpty(item))
                    {
                        count++;
                    }
                }
            }

            return count;
        }
    }

}
