/*
 * Keeps one shared index of the ChatSysMsgPrefixTemplate metadata, looked up by index_id and then
 * by param1. The index is built lazily inside GetTemplate from the template table in
 * MetadataManager. If that build finds no templates, for example because the table is absent, the
 * index stays empty. Each later GetTemplate call then retries the build.
 */
using System.Collections.Generic;
using Metadata;
using UnityEngine;
using Unique.Collections;
using LanraRel.Bean;

namespace Client.Chat
{
    class ChatSysMsgPrefix
    {
        /// <summary>
        /// Outer key is the template's index_id; the inner key is its param1.
        /// </summary>
        Dictionary<int, Dictionary<int, ChatSysMsgPrefixTemplate>> totalDic;
        private static readonly ChatSysMsgPrefix m_instance = new ChatSysMsgPrefix();

        public static ChatSysMsgPrefix Instance
        {
            get { return m_instance; }
        }

        public ChatSysMsgPrefix(){
        }

        /// <summary>
        /// Returns null when either key is missing. For example, a template with index_id 5 and
        /// param1 2 is found by GetTemplate(5, 2), while GetTemplate(5, 3) returns null.
        /// </summary>
        public ChatSysMsgPrefixTemplate GetTemplate(int index, int param1)
        {
            ChatSysMsgPrefixTemplate t = null;
            InitCacheDic();
            if (totalDic.ContainsKey(index))
            {
                Dictionary<int, ChatSysMsgPrefixTemplate> paramDic = totalDic[index];
                if (paramDic.ContainsKey(param1))
                {
                    t = paramDic[param1];
                }
            }
            return t;
        }

        private void InitCacheDic()
        {
            // The Count == 0 test rebuilds the index on every call until at least one template has
            // been stored.
            if (totalDic == null || totalDic.Count == 0)
            {
                totalDic = new Dictionary<int, Dictionary<int, ChatSysMsgPrefixTemplate>>();
                TemplateTable t = MetadataManager.Instance.GetTemplateTable<ChatSysMsgPrefixTemplate>(false);
                if (t != null)
                {
                    // The cast assumes the table is a SortedTable<int, Template>; any other type
                    // throws InvalidCastException.
                    SortedTable<int, Template>.Enumerator enumerator = ((SortedTable<int, Template>)t).GetEnumerator();
                    while (enumerator.MoveNext())
                    {
                        ChatSysMsgPrefixTemplate tn = enumerator.Current.Value as ChatSysMsgPrefixTemplate;
                        if (tn != null)
                        {
                            Dictionary<int, ChatSysMsgPrefixTemplate> paramDic;
                            if (totalDic.TryGetValue(tn.index_id, out paramDic) == false)
                            {
                                paramDic = new Dictionary<int, ChatSysMsgPrefixTemplate>();
                                totalDic[tn.index_id] = paramDic;
                            }
                            // If two templates share both index_id and param1, the one enumerated
                            // later replaces the earlier one.
                            paramDic[tn.param1] = tn;
                        }
                    }
                }
            }
        }
    }
}
