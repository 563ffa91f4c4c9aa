/*
 * Holds a channel number and a list of chat records, and converts them to and from a tagged
 * OctetsStream encoding. marshal writes each non-default field as a tag (field number times four,
 * plus a kind in the low two bits) followed by its value, and ends with a zero tag. unmarshal
 * loops over tags and dispatches on the field number until it meets that zero. The records list
 * goes out as field 2 with a two-byte collection header, a count and then each ChatRecord, and
 * pIndex travels as field 62. Field numbers this bean does not know are skipped rather than
 * rejected.
 */
using System;
using System.Collections.Generic;

namespace LanraRel.Bean
{
    public class ChatGetHistoryRe : IBean
    {
        public const int BEAN_TYPE = 617;

        /// <summary>
        /// The constructors, reset and assign never touch pIndex; only setPIndex and field 62 in
        /// unmarshal change it.
        /// </summary>
        public int pIndex;
        /// <summary>
        /// 频道号
        /// </summary>
        public int channel;

        /// <summary>
        /// 聊天纪录
        /// </summary>
        public List<ChatRecord> records;

        public ChatGetHistoryRe(int channel, ICollection<ChatRecord> records)
        {

            this.channel = channel;
            if (records != null)
            {
                // The incoming collection is copied into a new list, so later changes to the
                // caller's collection do not reach this bean, though the ChatRecord objects
                // themselves are shared.
                this.records = new List<ChatRecord>(records);
            }
            else
            {
                // A null collection gives an empty list, so records stays non-null for reset,
                // assign and marshal.
                this.records = new List<ChatRecord>();
            }
        }
        public ChatGetHistoryRe()
        {

            records = new List<ChatRecord>();
        }

        public void reset()
        {
            channel = 0;
            // Clears the existing list in place instead of replacing it, so any other holder of
            // the same list sees it emptied.
            records.Clear();
        }

        public void assign(ref ChatGetHistoryRe b)
        {
            channel = b.channel;
            // The list is refilled with b's element references, so afterwards both beans point at
            // the same ChatRecord instances; pIndex is not copied.
            records.Clear();
            if (b.records != null)
            {
                records.AddRange(b.records);
            }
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
            return 8 * 256;
        }

        public void init()
        {
            // Unlike reset, init swaps in a brand-new list, so a list handed out before unmarshal
            // keeps its old contents.
            records = new List<ChatRecord>();
        }

        public static ChatGetHistoryRe create()
        {
            ChatGetHistoryRe me = new ChatGetHistoryRe();
            return me;
        }

        public OctetsStream marshal(OctetsStream s)
        {
            // Tag 4 * 1 + 0 = 4 marks field 1 with kind 0; a zero channel writes nothing at all.
            if (channel != 0)
                s.marshal1(4 * 1 + 0).marshal(channel);
            if (records != null && records.Count > 0)
            {
                // 4 * 704 + 2 = 2818 = 0x0B02. Its high byte 0x0B matches what unmarshal's case 2
                // expects: 11 >> 2 = 2 is the field and 11 & 3 = 3 is the collection kind. The low
                // byte 0x02 gives element kind 2, which is used for bean elements.
                s.marshal2(4 * 704 + 2).marshalUInt(records.Count);
                for (int i = 0; i < records.Count; ++i)
                    s.marshal(records[i]);
            }
            if (pIndex != 0)
                s.marshal1(4 * 62 + 0).marshal(pIndex);
            // The zero tag ends the bean; unmarshal's case 0 returns when it reads it.
            return s.marshal1(0);
        }

        public OctetsStream unmarshal(OctetsStream s)
        {
            init();
            for (; ; )
            {
                // Each tag splits into a field number and a two-bit kind c; for example, tag 248
                // gives field 62 and kind 0.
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
                        {
                            // Clearing first means a repeated field 2 replaces the earlier list
                            // instead of appending to it, and a field that gets skipped leaves the
                            // list empty.
                            records.Clear();
                            // Only kind 3 is a collection; field 2 with any other kind is skipped
                            // as a plain value.
                            if (c != 3)
                            {
                                s.unmarshalSkipVar(c);
                                break;
                            }
                            c = s.unmarshalUInt1();
                            // In the second header byte only the low three bits may be set; any
                            // higher bit sends the field to unmarshalSkipVarSub.
                            if (c >> 3 != 0)
                            {
                                s.unmarshalSkipVarSub(c);
                                break;
                            }
                            c &= 7;
                            int n = s.unmarshalUInt();
                            // The capacity reserved up front is capped by the count read from the
                            // stream. A count of 5 reserves 5, while 100000 reserves 65536, and
                            // the list then grows as elements are added.
                            records.Capacity = n < 65536 ? n : 65536;
                            for (; n > 0; --n)
                                records.Add(s.unmarshalBeanKV(ChatRecord.create(), c));
                            break;
                        }
                    // Field numbers 3 to 61 mean nothing here and are skipped according to their
                    // kind, so input carrying extra fields still decodes.
                    case 3:
                    case 4:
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
                    // Any field number above 62 is skipped in the same way.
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
