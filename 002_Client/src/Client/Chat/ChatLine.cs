/*
 * Holds chat content as lines, each with a message ID, a line number and a list of typed content
 * items that carry a start position.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Client.Chat
{    
    public class ChatItem
    {
        public ChatItemType type;
        public string content;
        public Vector3 startPos;

        public ChatItem(string str, ChatItemType type)
        {
            content = str;
            this.type = type;
        }

        /// <summary>
        /// Builds a new item from the same content and type, then copies startPos, which the
        /// constructor does not set.
        /// </summary>
        public ChatItem Clone()
        {
            ChatItem c = new ChatItem(this.content, this.type);
            c.startPos = this.startPos;
            return c;
        }
    }

    public class ChatLine
    {
        //消息ID
        public int chatMsgId;

        //第几行
        public int lineNumber;

        //消息列表
        public List<ChatItem> list;

        public ChatLine()
        {
            list = new List<ChatItem>();
        }
    }

} // Chat namespace
