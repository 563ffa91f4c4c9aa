/*
 * Formats colors as hex text and orders names by culture. ByteToFF turns one byte into two hex
 * digits, and To16StringEx applies it to red, green and blue in turn. CulturalNameSorter collects
 * names and hands back their insertion indices in culture-aware, case-insensitive order.
 */
using UnityEngine;
using System;

namespace Unique
{
    using Lua;
    using Obfuscators;

    public static class ColorUtility
    {
        public static string ByteToFF(byte v)
        {
            // v/16 is the high nibble and v%16 the low one, and each is written as one lowercase
            // hex digit, so the result always has two characters: 171 gives 10 and 11, so "ab"; 5
            // gives "05".
            var d = v / 16;
            var y = v % 16;

            return Convert.ToString(d, 16) + Convert.ToString(y, 16);
        }
    }

    [Wrappable]
    public class CulturalNameSorter
    {
        private class CulturalNameComparer : System.Collections.Generic.IComparer<int>
        {
            private System.Globalization.CultureInfo cultureInfo;
            private System.Collections.Generic.List<string> nameList;

            public CulturalNameComparer(System.Collections.Generic.List<string> nameList, System.Globalization.CultureInfo cultureInfo)
            {
                this.nameList = nameList;
                this.cultureInfo = cultureInfo;
            }

            public int Compare(int x, int y)
            {
                return string.Compare(nameList[x], nameList[y], true, cultureInfo);
            }
        }

        private System.Collections.Generic.List<string> list;
        private System.Globalization.CultureInfo cultureInfo;

        public CulturalNameSorter(string cultureName)
        {
            list = new System.Collections.Generic.List<string>();
            cultureInfo = new System.Globalization.CultureInfo(cultureName);
        }

        public void Add(string name)
        {
            list.Add(name);
        }

        /// <summary>
        /// Returns indices, not names: after Add("b") and Add("A") the result is [1, 0], and the
        /// stored list keeps its insertion order. List.Sort is not stable, so equal names may come
        /// back in either order.
        /// </summary>
        public System.Collections.Generic.List<int> Sort()
        {
            System.Collections.Generic.List<int> ret = new System.Collections.Generic.List<int>(list.Count);
            for (int j = 0; j < list.Count; j++)
            {
                ret.Add(j); 
            }
            ret.Sort(new CulturalNameComparer(list, cultureInfo));
            return ret;
        }
    }

    public static class ExtendedColor
    {
        // 将UnityEngine.Color转换为RGB三段式的16进制表示串
        public static string To16StringEx(this Color color)
        {
            // The Color32 conversion maps each 0..1 channel to a byte, so Color(1, 0, 0) becomes
            // "ff0000"; alpha is dropped and no "#" is added.
            var col = (Color32)color;
            string ret = string.Empty;
            ret += ColorUtility.ByteToFF(col.r);
            ret += ColorUtility.ByteToFF(col.g);
            ret += ColorUtility.ByteToFF(col.b);

            return ret;
        }
    }
}
