/*
 * Static helpers that compile each distinct pattern string once and reuse the cached Regex for
 * Matches and IsMatch.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Client.Chat
{
    public class RegexTools
    {
        static Dictionary<string, Regex> _cache = new Dictionary<string, Regex>();

        public static MatchCollection Matches(string input, string pattern)
        {
            Regex regex = GetRegex(pattern);
            return regex.Matches(input);
        }

        public static bool IsMatch(string input, string pattern)
        {
            Regex regex = GetRegex(pattern);
            return regex.IsMatch(input);
        }

        /// <summary>
        /// Cached entries are never removed, so the cache grows with each new pattern. An invalid
        /// pattern makes the Regex constructor throw before anything is cached.
        /// </summary>
        public static Regex GetRegex(string pattern)
        {
            Regex regex = null;
            if (_cache.ContainsKey(pattern))
            {
                regex = _cache[pattern];
            }
            else
            {
                regex = new Regex(pattern);
                _cache[pattern] = regex;
            }
            return regex;
        }
    }
}
