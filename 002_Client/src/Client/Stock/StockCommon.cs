/*
 * Looks up a localized name by index, returning an empty string for any index outside the array.
 */
using System;
using Lua;
using Metadata;

namespace Client.Stock
{
    public static class StockCommon
    {
        public static string GetTypeName(LocaleText[] names, int index)
        {
            if (index >= 0 && index < names.Length)
            {
                return names[index];
            }
            return String.Empty;
        }
    }
}
