/*
 * Detects and masks keywords in text using a character trie built from nested Dictionary<char,
 * object> nodes, where a node holding _endMark ends a keyword. Keywords come from WordFilterConfig
 * metadata, loaded either at once or by a coroutine that yields after every 300 keywords.
 * FindKeyWord and ReplaceKeyWord force a synchronous load if loading has not completed. A match
 * starts at any character found at the trie root and follows children while they match. On a dead
 * end, scanning restarts one character after the match start. A static Instance is created on
 * first access.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Text;
using Metadata;
using Unique;

namespace Client.WordsFilter
{
    [Lua.Wrappable]
    public class WordFilter
    {
        public WordFilter()
        {
            wordDic = new Dictionary<char, object>();
            _endMark = System.Convert.ToChar(255);
        }

        /// <summary>
        /// Walks or creates one child node per character and puts _endMark in the node for the last
        /// character; an empty word adds nothing. For example, adding "ab" then "abc" shares the a
        /// and b nodes, and the b node holds both _endMark and the c child.
        /// </summary>
        public void AddKeyWord(string word)
        {
            Dictionary<char, object> dic = wordDic;
            for (int i = 0; i < word.Length; ++i)
            {
                var key = word[i];
                if (!dic.ContainsKey(key))
                {
                    Dictionary<char, object> tempDic = new Dictionary<char, object>();
                    dic[key] = tempDic;
                    dic = tempDic;
                }
                else
                {
                    dic = (Dictionary<char, object>)dic[key];
                }

                if (i == word.Length - 1)
                {
                    dic[_endMark] = true;
                }
            }
        }

        public bool HasKeyWord(string text)
        {
            return FindKeyWord(text, false).Count != 0;
        }

        //查找关键词
        public List<string> FindKeyWord(string text, bool isFindAll)
        {
            _CheckInit();
            List<string> keyWords = new List<string>();
            Dictionary<char, object> dic = wordDic;
            int start = 0;
            int foundCount = 0;
            for (int i = 0; i < text.Length; ++i)
            {
                char ch = text[i];
                // A match is emitted as soon as a node holds _endMark, so the shortest keyword
                // wins. With "ab" and "abc" listed, text "abcd" yields "ab", and scanning resumes
                // at 'c' from the root.
                if (dic.ContainsKey(ch))
                {
                    if (foundCount == 0)
                    {
                        start = i;
                    }
                    foundCount++;
                    dic = (Dictionary<char, object>)dic[ch];
                    if (dic.ContainsKey(_endMark))
                    {
                        string keyWord = text.Substring(start, foundCount);
                        keyWords.Add(keyWord);
                        foundCount = 0;
                        dic = wordDic;
                        // With isFindAll false, only the first match is returned, which is all
                        // HasKeyWord needs.
                        if (isFindAll == false)
                        {
                            break;
                        }
                    }
                    else if (i == text.Length - 1)
                    {
                        // The text ended inside a partial match, so the scan rewinds and rescans
                        // the characters after start from the root.
                        i = start;
                        foundCount = 0;
                        dic = wordDic;
                    }
                }
                else if (foundCount > 0)
                {
                    // Dead end: after the loop's ++i, scanning restarts at start + 1 from the
                    // root, so the mismatching character is checked again later. For example, with
                    // keyword "abc" and text "abx", the scan fails at 'x' and resumes at 'b'.
                    i = start;
                    foundCount = 0;
                    dic = wordDic;
                }
            }
            return keyWords;
        }

        //屏蔽关键词
        public string ReplaceKeyWord(string text, string replaceStr)
        {
            _CheckInit();
            StringBuilder strBuilder = new StringBuilder(text.Length);
            Dictionary<char, object> dic = wordDic;
            int start = 0;
            int foundCount = 0;
            for (int i = 0; i < text.Length; ++i)
            {
                char ch = text[i];
                if (dic.ContainsKey(ch))
                {
                    if (foundCount == 0)
                    {
                        start = i;
                    }
                    foundCount++;
                    dic = (Dictionary<char, object>)dic[ch];
                    if (dic.ContainsKey(_endMark))
                    {
                        // The whole match is replaced by a single copy of replaceStr, whatever the
                        // match length; "ab" with "*" becomes "*".
                        strBuilder.Append(replaceStr);
                        foundCount = 0;
                        dic = wordDic;
                    }
                    else if (i == text.Length - 1)
                    {
                        strBuilder.Append(text.Substring(start, 1));
                        i = start;
                        foundCount = 0;
                        dic = wordDic;
                    }
                }
                else if (foundCount > 0)
                {
                    // Only the first character of the failed partial match is copied here; the
                    // rest are rescanned from start + 1 and copied on their own. For example,
                    // keyword "abc" with text "abx" copies "a" now, then "b" and "x".
                    strBuilder.Append(text.Substring(start, 1));
                    i = start;
                    foundCount = 0;
                    dic = wordDic;
                }
                else
                {
                    strBuilder.Append(ch);
                }
            }
            return strBuilder.ToString();
        }

        private void _CheckInit()
        {
            // Any lookup before loading has finished triggers a synchronous load.
            if(!_isInited)
            {
                Init(true);
            }
        }

        private void _StartInit()
        {
            if (!_isIniting)
            {
                CoroutineManager.StartCoroutine(_CoInit());
            }
        }

        private IEnumerator _CoInit()
        {
            _isInited = false;
            _isIniting = true;
            var worldsCfg = MetadataManager.Instance.GetConfig<WordFilterConfig>(false);
            if (worldsCfg == null)
            {
                Console.Warning.WriteLine("世界服敏感词过滤表读取失败");
            }
            else
            {
                for (int i = 0; i < worldsCfg.keyword.Length; i++)
                {
                    // Stops as soon as a synchronous Init(true) has completed the load, so the two
                    // paths do not both add the whole list.
                    if (_isInited) yield break;
                    m_instance.AddKeyWord(worldsCfg.keyword[i]);
                    // Yields after keywords 300, 600 and so on, spreading a large list over
                    // several coroutine steps.
                    if((i + 1) % 300 == 0)
                    {
                        yield return null;
                    }
                }
                _isInited = true;
                _isIniting = false;
                yield return null;
            }
        }

        public void Init(bool immediately=false)
        {
            // Returns at once after loading. Immediate mode clears the trie before filling it
            // again.
            if (_isInited)
            {
                return;
            }

            if(immediately)
            {
                wordDic.Clear();
                var worldsCfg = MetadataManager.Instance.GetConfig<WordFilterConfig>(false);
                if (worldsCfg == null)
                {
                    Console.Warning.WriteLine("世界服敏感词过滤表读取失败");
                    return;
                }
                for (int i = 0; i < worldsCfg.keyword.Length; i++)
                {
                    m_instance.AddKeyWord(worldsCfg.keyword[i]);
                }
                _isInited = true;
            }
            else
            {
                // _StartInit starts the coroutine only when one is not already loading.
                _StartInit();
            }
        }

        private bool _isInited = false;
        private bool _isIniting = false;
        private Dictionary<char, object> wordDic;
        private readonly char _endMark;
        private static WordFilter m_instance;
        /// <summary>
        /// Created on first access; keywords load only when Init is called or a lookup forces it.
        /// </summary>
        public static WordFilter Instance
        {
            get
            {
                if (m_instance == null)
                {
                    m_instance = new WordFilter();
                }
                return m_instance;
            }
        }
    }
}
