using System.Collections.Generic;
using LanraRel.Bean;

namespace Client.Chat
{
    /// <summary>
    /// One chat line as the client keeps it: the text and raw params of the bean it came in, the
    /// roles, and what ChatManager decoded from the params (voice, linked item).
    /// </summary>
    [Lua.Wrappable]
    public class ChatMessageData
    {
        public int guid;
        public ChatChannelType channel;
        public string text;
        public bool isVoice;
        public string voiceUrl;
        public float voiceLength;
        public int messageId;
        public ChatMessageRoleInfo senderRoleInfo;
        public ChatMessageRoleInfo receiverRoleInfo;
        public List<ChatMessageParam> paramList;
        public long sendTimeMS;
        public ChatItemData chatItemData;
        /// <summary>
        /// Pre-split pieces; null means MsgHelper parses text.
        /// </summary>
        public List<ChatItem> chatItems;
        public bool isHistory;

        /// <summary>
        /// Copies the roles; the param and piece lists and the item are shared.
        /// </summary>
        public ChatMessageData Clone()
        {
            ChatMessageData data = (ChatMessageData)MemberwiseClone();
            data.senderRoleInfo = senderRoleInfo != null ? senderRoleInfo.Clone() : null;
            data.receiverRoleInfo = receiverRoleInfo != null ? receiverRoleInfo.Clone() : null;
            return data;
        }
    }
}
