using System;
using System.Collections.Generic;
using UnityEngine;
using LuaInterface;
using LanraRel;
using LanraRel.Bean;
using Client.Network;
using Client.Stock;

namespace Client.Chat
{
    /// <summary>
    /// Keeps the chat: the messages of each channel in arrival order, the items they link, the
    /// roles recently talked to in private and the unsent text of each channel. Messages go out
    /// as ChatSendMessage through NetSender; the server's ChatSendMessageRe and ChatGetHistoryRe
    /// come back through the handlers into AddChatMessage and AddChatHistoryMessage.
    /// </summary>
    [Lua.Wrappable]
    public class ChatManager
    {
        public static readonly ChatManager Instance = new ChatManager();

        /// <summary>
        /// Where chat bubbles are shown; 0 (the default) is outside battle.
        /// </summary>
        public enum ChatBubbleType
        {
            InBattle = 1,
        }

        /// <summary>
        /// The kinds of "url=Type,value" links in a message's text.
        /// </summary>
        public enum UrlType
        {
            None,
            ItemLink,
            NameLink,
        }

        public event Action<ChatMessageData, ChatRoomData> OnRoomInvent;

        public ChatBubbleType CurChatBubbleType { get; set; }

        public VoiceMessage.Stage VoiceStage
        {
            get { return VoiceMessage.Instance.GetStage(); }
        }

        private readonly Dictionary<ChatChannelType, List<ChatMessageData>> _messages = new Dictionary<ChatChannelType, List<ChatMessageData>>();
        private readonly List<ChatItemData> _stockItems = new List<ChatItemData>();
        private readonly List<ChatMessageRoleInfo> _recentRoles = new List<ChatMessageRoleInfo>();
        private readonly Dictionary<int, string> _tempInputs = new Dictionary<int, string>();
        private int _guid;

        #region Received
        public void AddChatMessage(ChatSendMessageRe re)
        {
            _AddMessage(_CreateMessage(re.channel, re.message, re.senderRoleInfo, re.receiverRoleInfo, re.sendTimeMS, false));
        }

        public void AddChatHistoryMessage(ChatGetHistoryRe re)
        {
            for (int i = 0; i < re.records.Count; i++)
            {
                ChatRecord record = re.records[i];
                _AddMessage(_CreateMessage(record.channel, record.chatMessage, record.sender, null, record.sendTimeMS, true));
            }
        }

        /// <summary>
        /// The server refused a message (ret 0): the channel's message sent at that time, if it
        /// was shown, is taken back.
        /// </summary>
        public void HandleSendMessageFailed(ChatSendMessageAck ack)
        {
            List<ChatMessageData> messages = GetChatMessageListByChannel((ChatChannelType)ack.channel);
            messages.RemoveAll(m => m.sendTimeMS == ack.sendTimeMS);
        }

        /// <summary>
        /// A line the client itself shows in a channel, marked with ChatSysMsgType.CLIENT.
        /// </summary>
        public void AddClientMessage(int channel, string text)
        {
            AddClientMessage(channel, 0, text);
        }

        public void AddClientMessage(int channel, long rid, string text)
        {
            ChatMessageData data = new ChatMessageData();
            data.guid = ++_guid;
            data.channel = (ChatChannelType)channel;
            data.text = text;
            data.messageId = (int)ChatSysMsgType.CLIENT;
            data.paramList = new List<ChatMessageParam>();
            data.senderRoleInfo = new ChatMessageRoleInfo();
            data.senderRoleInfo.rid = rid;
            _AddMessage(data);
        }

        private ChatMessageData _CreateMessage(int channel, LanraRel.Bean.ChatMessage message, ChatRoleInfo sender, ChatRoleInfo receiver, long sendTimeMS, bool isHistory)
        {
            ChatMessageData data = new ChatMessageData();
            data.guid = ++_guid;
            data.channel = (ChatChannelType)channel;
            data.text = message.text;
            data.messageId = message.messageId;
            data.paramList = message.parms;
            data.senderRoleInfo = sender != null ? new ChatMessageRoleInfo(sender) : null;
            data.receiverRoleInfo = receiver != null ? new ChatMessageRoleInfo(receiver) : null;
            data.sendTimeMS = sendTimeMS;
            data.isHistory = isHistory;
            for (int i = 0; i < message.parms.Count; i++)
            {
                object value = _Decode(message.parms[i]);
                if (value is ChatVoiceUrl voice)
                {
                    data.isVoice = true;
                    data.voiceUrl = voice.content;
                    data.voiceLength = voice.messageLength;
                }
                else if (value is ChatItemData item)
                {
                    data.chatItemData = item;
                    _stockItems.Add(item);
                }
                else if (value is ChatRoomData room && OnRoomInvent != null)
                {
                    OnRoomInvent(data, room);
                }
            }
            return data;
        }

        private void _AddMessage(ChatMessageData data)
        {
            GetChatMessageListByChannel(data.channel).Add(data);
        }

        /// <summary>
        /// Unmarshals a param's content by its ChatParamType; items, roles and rooms become the
        /// client's own classes, a string its text, the rest stay beans. Null for an unknown type.
        /// </summary>
        private object _Decode(ChatMessageParam param)
        {
            IBean bean;
            switch ((ChatParamType)param.paramType)
            {
                case ChatParamType.ChatItem: bean = new LanraRel.Bean.ChatItem(); break;
                case ChatParamType.ChatRoleInfo: bean = new ChatRoleInfo(); break;
                case ChatParamType.ChatString: bean = new ChatString(); break;
                case ChatParamType.ChatPet: bean = new ChatPet(); break;
                case ChatParamType.ChatStage: bean = new ChatStage(); break;
                case ChatParamType.ChatTokenMoney: bean = new ChatTokenMoney(); break;
                case ChatParamType.ChatVoiceUrl: bean = new ChatVoiceUrl(); break;
                case ChatParamType.ChatRoom: bean = new ChatRoom(); break;
                case ChatParamType.ChatInt: bean = new ChatInt(); break;
                case ChatParamType.ChatGsId: bean = new ChatGsId(); break;
                default: return null;
            }
            bean.unmarshal(OctetsStream.wrap(param.paramContent));
            if (bean is LanraRel.Bean.ChatItem item)
            {
                // An item whose template the metadata lacks keeps its role with a null stock item.
                StockItem stockItem = StockItem.Create(item.bagItem.itemId);
                if (stockItem != null)
                {
                    stockItem.SetCount(item.bagItem.itemNum);
                    stockItem.SetExtraData(item.bagItem.extra);
                }
                return new ChatItemData(stockItem, item.roleInfo);
            }
            if (bean is ChatRoleInfo role)
                return new ChatMessageRoleInfo(role);
            if (bean is ChatString text)
                return text.content;
            if (bean is ChatRoom chatRoom)
            {
                ChatRoomData room = new ChatRoomData();
                room.Init(chatRoom);
                return room;
            }
            return bean;
        }
        #endregion

        #region Kept
        public List<ChatMessageData> GetChatMessageListByChannel(ChatChannelType channel)
        {
            List<ChatMessageData> messages;
            if (!_messages.TryGetValue(channel, out messages))
            {
                messages = new List<ChatMessageData>();
                _messages.Add(channel, messages);
            }
            return messages;
        }

        /// <summary>
        /// Drops the channel's oldest messages, at most count of them.
        /// </summary>
        public void RemoveMessageByChannel(ChatChannelType channel, int count)
        {
            List<ChatMessageData> messages = GetChatMessageListByChannel(channel);
            messages.RemoveRange(0, Mathf.Min(count, messages.Count));
        }

        public void ClearSpecificMessage(ChatChannelType channel)
        {
            GetChatMessageListByChannel(channel).Clear();
        }

        public void ClearAllMessage()
        {
            _messages.Clear();
            _stockItems.Clear();
        }

        /// <summary>
        /// Forgets everything kept for the role: messages, linked items, recent roles and drafts.
        /// </summary>
        public void ClearAll()
        {
            ClearAllMessage();
            ClearRecentRoleList();
            _tempInputs.Clear();
        }

        /// <summary>
        /// The item an "url=ItemLink,index" link names, by the order items arrived; null when out
        /// of range.
        /// </summary>
        public ChatItemData GetStockItem(int index)
        {
            return index >= 0 && index < _stockItems.Count ? _stockItems[index] : null;
        }

        /// <summary>
        /// Puts each param of the message, decoded, in the table at 1, 2, ...
        /// </summary>
        public void ParseMessageParams(ChatMessageData data, LuaTable table)
        {
            for (int i = 0; i < data.paramList.Count; i++)
            {
                table[i + 1] = _Decode(data.paramList[i]);
            }
        }

        /// <summary>
        /// The role moves to the front of the list; a role already there is not repeated.
        /// </summary>
        public void AddRecentRole(long rid, string roleName)
        {
            _recentRoles.RemoveAll(r => r.rid == rid);
            ChatMessageRoleInfo info = new ChatMessageRoleInfo();
            info.rid = rid;
            info.rolename = roleName;
            _recentRoles.Insert(0, info);
        }

        public List<ChatMessageRoleInfo> GetRecentRoleList()
        {
            return _recentRoles;
        }

        public void ClearRecentRoleList()
        {
            _recentRoles.Clear();
        }

        public void AddTempInputMsg(int channel, string text)
        {
            _tempInputs[channel] = text;
        }

        /// <summary>
        /// Null when nothing was left unsent in the channel.
        /// </summary>
        public string GetTempInputMsg(int channel)
        {
            string text;
            _tempInputs.TryGetValue(channel, out text);
            return text;
        }

        public UIChatTable InitChatTable(GameObject go)
        {
            UIChatTable table = go.GetComponent<UIChatTable>();
            return table != null ? table : go.AddComponent<UIChatTable>();
        }
        #endregion

        #region Sent
        /// <summary>
        /// Sends text (and a recorded voice when voiceUrl is set) to a channel; in the personal
        /// channel the receiver is the recent role at roleIndex.
        /// </summary>
        public void SendMessage(int channel, string text, string voiceUrl, float voiceLength, int roleIndex)
        {
            List<long> rids = new List<long>();
            if ((ChatChannelType)channel == ChatChannelType.Personal)
            {
                rids.Add(_recentRoles[roleIndex].rid);
            }
            NetSender.Instance.Send_ChatMessage(channel, rids, text, voiceUrl, voiceLength);
        }

        public void SendWorldMessage(string text)
        {
            SendMessage((int)ChatChannelType.World, text, string.Empty, 0f, 0);
        }

        public void SendGuildMessage(string text)
        {
            SendMessage((int)ChatChannelType.Guild, text, string.Empty, 0f, 0);
        }

        public void SendTeamMessage(string text)
        {
            SendMessage((int)ChatChannelType.Team, text, string.Empty, 0f, 0);
        }

        public void SendPersonalMessage(int roleIndex, string text)
        {
            SendMessage((int)ChatChannelType.Personal, text, string.Empty, 0f, roleIndex);
        }
        #endregion

        #region Voice
        public bool StartRecord(VoiceMessage.OnRecordStart onRecordStart, VoiceMessage.OnRecordFinished onRecordFinished)
        {
            return VoiceMessage.Instance.BeginRecord(onRecordStart, onRecordFinished);
        }

        public bool StopRecord()
        {
            return VoiceMessage.Instance.EndRecord();
        }

        public bool CancelRecord()
        {
            return VoiceMessage.Instance.CancelRecord();
        }

        public bool StartPlayBack(string url, VoiceMessage.OnPlayStart onPlayStart, VoiceMessage.OnPlayFinished onPlayFinished)
        {
            return VoiceMessage.Instance.BeginPlay(url, onPlayStart, onPlayFinished);
        }

        public bool StopPlayBack()
        {
            return VoiceMessage.Instance.CancelPlay();
        }
        #endregion

        /// <summary>
        /// Removes the room-invite listeners and the voice callbacks.
        /// </summary>
        public void ClearCallBack()
        {
            OnRoomInvent = null;
            VoiceMessage.Instance.ClearCallback();
        }

        /// <summary>
        /// Nothing of the chat itself runs per frame; VoiceMessage is updated by the game.
        /// </summary>
        public void Tick(float deltaTime)
        {
        }
    }
}
