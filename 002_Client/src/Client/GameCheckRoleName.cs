using System;
using System.Text.RegularExpressions;
using Lua;
using Unique;
using Client.WordsFilter;

namespace Client
{
    [Wrappable]
    public class GameCheckRoleName
    {
        public GameCheckRoleName()
        {
            
        }

        /// <summary>
        /// Returns 0 when the name is accepted, otherwise the first failed check: 1 empty or too
        /// short, 2 too long, 3 characters outside the allowed set, 4 a forbidden symbol, 5 a
        /// banned word.
        /// </summary>
        public static int CheckRoleName(string inputName)
        {
            bool tooShort;
            bool tooLong;
            // Length is measured before the null check, so a null name reaches GetLimitedString
            // and its str.Length first.
            GetLimitedString(inputName, out tooShort, out tooLong);
            if (inputName.IsNullOrEmptyEx() || tooShort)
            {
                return 1;
            }
            if (tooLong)
            {
                return 2;
            }
            // In the AC region any characters pass this step; only the symbol and word checks
            // below still apply.
            if (ConfigFileTools.Instance.ConfigFile.sdk_region != SDKRegionTools.SDK_REGION_ENUM.AC)
            {
                if (!Regex.IsMatch(inputName, "^[A-Za-z0-9_\u4e00-\u9fa5]+$"))
                {
                    return 3;
                }
            }
            if (Regex.IsMatch(inputName,"（|\\[|\"|#|\\$|%|&|\\(|'"))
            {
                return 4;
            }
            if (WordFilter.Instance.HasKeyWord(inputName))
            {
                return 5;
            }
            return 0;
        }

        /// <summary>
        /// Characters that encode to two or more bytes count 2, the rest count 1; the total must lie in
        /// 3..34. The returned prefix holds the characters that fit within 34, e.g. 17 two-byte
        /// characters fill the limit and an 18th is cut off.
        /// </summary>
        public static string GetLimitedString(string str, out bool tooShort, out bool tooLong)
        {
            tooShort = false;
            tooLong = false;
            int width = 0;
            int fitCount = 0;
            for (int i = 0; i < str.Length; i++)
            {
                string value = str.Substring(i, 1);
                // Each character is measured on its own with the platform default encoding, so the
                // weighting follows that encoding, not the UTF-16 length.
                int byteCount = System.Text.Encoding.Default.GetByteCount(value);
                if (byteCount >= 2)
                {
                    width += 2;
                }
                else
                {
                    width++;
                }
                // Counting stops once the limit is passed, so fitCount never exceeds the number of
                // characters that fit.
                if (width <= 34)
                {
                    fitCount++;
                }
            }
            if (width < 3)
            {
                tooShort = true;
            }
            else if (width > 34)
            {
                tooLong = true;
            }
            Console.WriteLine("字符串：" + str + "\n总长度(包括英文1个长度，中文和全角2个长度):" + width.ToString() + "英文1个，中文2个\n合规长度:" + fitCount.ToString() + "(中文长度算2)\ntooShort:" + tooShort.ToString() + "\ntooLong:" + tooLong.ToString());
            return str.Substring(0, fitCount);
        }
    }
}
