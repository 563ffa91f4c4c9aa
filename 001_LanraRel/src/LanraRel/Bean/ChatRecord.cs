/*
 * Holds one chat record: a channel, a send time in milliseconds, a nested ChatMessage and a nested
 * ChatRoleInfo for the sender. marshal writes the two numbers as fields 1 and 2 when non-zero. It
 * writes each nested bean under its own tag (fields 3 and 4, kind 2) and trims it off again when
 * it adds at most one byte. unmarshal gets fresh nested beans from init and lets the stream fill
 * them as their tags arrive. pIndex travels as field 62, and a zero tag ends the record.
 */
using System;

namespace LanraRel.Bean
{
    public class ChatRecord : IBean
    {
        public const int BEAN_TYPE = 2147287156;

        /// <summary>
        /// reset and assign leave pIndex unchanged; setPIndex and field 62 are the only ways it
        /// changes.
        /// </summary>
        public int pIndex;
        /// <summary>
        /// 频道号
        /// </summary>
        public int channel;

        /// <summary>
        /// 时间毫秒
        /// </summary>
        public long sendTimeMS;

        /// <summary>
        /// 聊天消息
        /// </summary>
        public ChatMessage chatMessage;

        /// <summary>
        /// 发送者
        /// </summary>
        public ChatRoleInfo sender;

        /// <summary>
        /// chatMessage and sender from the arguments are kept. A null argument is replaced by a new
        /// empty bean, which must be filled afterwards.
        /// </summary>
        public ChatRecord(int channel, long sendTimeMS, ChatMessage chatMessage, ChatRoleInfo sender)
        {
            this.channel = channel;
            this.sendTimeMS = sendTimeMS;
            this.chatMessage = chatMessage ?? ChatMessage.create();
            this.sender = sender ?? ChatRoleInfo.create();
        }
        public ChatRecord()
        {
            chatMessage = ChatMessage.create();
            sender = ChatRoleInfo.create();
        }

        public void reset()
        {
            channel = 0;
            sendTimeMS = 0L;
            // The nested beans reset themselves in place, so this record keeps the same instances.
            chatMessage.reset();
            sender.reset();
        }

        public void assign(ref ChatRecord b)
        {
            channel = b.channel;
            sendTimeMS = b.sendTimeMS;
            // The nested beans copy from b's through their own assign, so this record keeps its
            // own instances; pIndex is not copied.
            chatMessage.assign(ref b.chatMessage);
            sender.assign(ref b.sender);
        }

        public int Type()
        {
            return BEAN_TYPE;
        }

        public int reType()
        {
            return 0;
        }

        public int initSize()
        {
            return 2 * 32;
        }

        public int getPIndex()
        {
            return pIndex;
        }

        public void setPIndex(int pIndex)
        {
            this.pIndex = pIndex;
        }

        public int maxSize()
        {
            return 8 * 32;
        }

        public void init()
        {
            // init replaces both nested beans, so instances obtained before unmarshal are not
            // changed by it.
            chatMessage = ChatMessage.create();
            sender = ChatRoleInfo.create();
        }

        public static ChatRecord create()
        {
            ChatRecord me = new ChatRecord();
            return me;
        }

        public OctetsStream marshal(OctetsStream s)
        {
            if (channel != 0)
                s.marshal1(4 * 1 + 0).marshal(channel);
            // Tag 4 * 2 + 0 = 8 marks field 2, which unmarshal reads back as a long.
            if (sendTimeMS != 0L)
                s.marshal1(4 * 2 + 0).marshal(sendTimeMS);

            {
                // bak records the size before tag 4 * 3 + 2 = 14, so the whole field can be
                // removed.
                int bak = s.size();
                chatMessage.marshal(s.marshal1(4 * 3 + 2));
                // An empty ChatMessage (empty text, no parms, zero ids) writes only its zero tag.
                // Together with tag 14 that makes 2 bytes, which is under 3, so the field is
                // trimmed away; a message with any text grows past 2 bytes and is kept.
                if (s.size() - bak < 3)
                    s.resize(bak);
            }

            {
                int bak = s.size();
                // Same step for sender under tag 4 * 4 + 2 = 18; ChatRoleInfo.marshal writes a
                // single byte only when its numbers are all zero and its own nested roleInfo was
                // trimmed.
                sender.marshal(s.marshal1(4 * 4 + 2));
                if (s.size() - bak < 3)
                    s.resize(bak);
            }

            if (pIndex != 0)
                s.marshal1(4 * 62 + 0).marshal(pIndex);
            // The zero tag ends the record and stops unmarshal's loop.
            return s.marshal1(0);
        }

        public OctetsStream unmarshal(OctetsStream s)
        {
            init();
            for (; ; )
            {
                // Tag 14 splits into field 14 >> 2 = 3 and kind 14 & 3 = 2, which leads to case 3.
                int i = s.unmarshalUInt1();
                int c = i & 3;
                switch (i >> 2)
                {
                    case 0:
                        return s;
                    case 1:
                        channel = s.unmarshalInt(c);
                        break;
                    case 2:
                        // sendTimeMS is read with unmarshalLong, matching the long written under
                        // tag 8.
                        sendTimeMS = s.unmarshalLong(c);
                        break;
                    case 3:
                        // The chatMessage that init just created is filled in place, with kind c
                        // passed along.
                        s.unmarshalBean(chatMessage, c);
                        break;
                    case 4:
                        s.unmarshalBean(sender, c);
                        break;
                    // Field numbers 5 to 61 are unknown to this bean and are skipped by kind.
                    case 5:
                    case 6:
                    case 7:
                    case 8:
                    case 9:
                    case 10:
                    case 11:
                    case 12:
                    case 13:
                    case 14:
                    case 15:
                    case 16:
                    case 17:
                    case 18:
                    case 19:
                    case 20:
                    case 21:
                    case 22:
                    case 23:
                    case 24:
                    case 25:
                    case 26:
                    case 27:
                    case 28:
                    case 29:
                    case 30:
                    case 31:
                    case 32:
                    case 33:
                    case 34:
                    case 35:
                    case 36:
                    case 37:
                    case 38:
                    case 39:
                    case 40:
                    case 41:
                    case 42:
                    case 43:
                    case 44:
                    case 45:
                    case 46:
                    case 47:
                    case 48:
                    case 49:
                    case 50:
                    case 51:
                    case 52:
                    case 53:
                    case 54:
                    case 55:
                    case 56:
                    case 57:
                    case 58:
                    case 59:
                    case 60:
                    case 61:
                        {
                            s.unmarshalSkipVar(c);
                            break;
                        }
                    case 62:
                        pIndex = s.unmarshalInt(c);
                        break;
                    // Field numbers above 62 are skipped the same way.
                    default:
                        {
                            s.unmarshalSkipVar(c);
                            break;
                        }
                }

            }
        }
    }
}
