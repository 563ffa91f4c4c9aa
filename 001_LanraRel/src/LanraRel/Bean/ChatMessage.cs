/*
 * Carries a chat text, a list of ChatMessageParam beans and a message id through the tagged stream
 * format. marshal writes text as field 1 (kind 1), the parameter list as field 2 with a two-byte
 * collection header and a count, messageId as field 3, and pIndex as field 62, each only when
 * non-empty or non-zero, then a zero tag. unmarshal starts from the empty state that init sets up
 * and reads tags until it reaches that zero. Unknown field numbers are skipped by their kind.
 */
using System;
using System.Collections.Generic;

namespace LanraRel.Bean
{
    public class ChatMessage : IBean
    {
        public const int BEAN_TYPE = 611;

        /// <summary>
        /// reset and assign never change pIndex; only setPIndex and field 62 do.
        /// </summary>
        public int pIndex;

        public string text;

        /// <summary>
        /// The constructors, reset, assign and init keep parms non-null, which reset and assign
        /// depend on when they call Clear.
        /// </summary>
        public List<ChatMessageParam> parms;

        public int messageId;

        public ChatMessage(string text, ICollection<ChatMessageParam> parms, int messageId)
        {
            // A null text becomes string.Empty, because marshal reads text.Length.
            this.text = text ?? string.Empty;
            if (parms != null)
            {
                // The caller's collection is copied into a new list, but the ChatMessageParam
                // objects inside are shared with it.
                this.parms = new List<ChatMessageParam>(parms);
            }
            else
            {
                this.parms = new List<ChatMessageParam>();
            }
            this.messageId = messageId;
        }
        public ChatMessage()
        {
            text = string.Empty;
            parms = new List<ChatMessageParam>();
        }

        public void reset()
        {
            text = string.Empty;
            // The list is cleared in place, so other holders of this same list see it emptied.
            parms.Clear();
            messageId = 0;
        }

        public void assign(ref ChatMessage b)
        {
            text = b.text ?? string.Empty;
            // After assign, both beans hold the same ChatMessageParam instances in separate lists;
            // pIndex is not copied.
            parms.Clear();
            if (b.parms != null)
            {
                parms.AddRange(b.parms);
            }
            messageId = b.messageId;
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
            text = string.Empty;
            // init creates a new list instead of clearing the old one, so a list obtained before
            // unmarshal is not altered by it.
            parms = new List<ChatMessageParam>();
        }

        public static ChatMessage create()
        {
            ChatMessage me = new ChatMessage();
            return me;
        }

        public OctetsStream marshal(OctetsStream s)
        {
            // Tag 4 * 1 + 1 = 5 marks field 1 with kind 1, the string kind.
            if (text.Length > 0)
                s.marshal1(4 * 1 + 1).marshal(text);
            if (parms != null && parms.Count > 0)
            {
                // 4 * 704 + 2 = 2818 = 0x0B02. Its high byte gives field 11 >> 2 = 2 with
                // collection kind 11 & 3 = 3, and its low byte gives element kind 2, the kind for
                // beans.
                s.marshal2(4 * 704 + 2).marshalUInt(parms.Count);
                for (int i = 0; i < parms.Count; ++i)
                    s.marshal(parms[i]);
            }
            if (messageId != 0)
                s.marshal1(4 * 3 + 0).marshal(messageId);
            if (pIndex != 0)
                s.marshal1(4 * 62 + 0).marshal(pIndex);
            // The zero tag ends the bean; a message with empty text, no parms and zero ids is just
            // this byte.
            return s.marshal1(0);
        }

        public OctetsStream unmarshal(OctetsStream s)
        {
            init();
            for (; ; )
            {
                int i = s.unmarshalUInt1();
                int c = i & 3;
                switch (i >> 2)
                {
                    case 0:
                        return s;
                    case 1:
                        text = s.unmarshalString(c);
                        break;
                    case 2:
                        {
                            // Clearing first means a repeated field 2 replaces the list, and a
                            // field that is skipped below leaves it empty.
                            parms.Clear();
                            // Field 2 is accepted as a list only with kind 3; any other kind is
                            // skipped as a plain value.
                            if (c != 3)
                            {
                                s.unmarshalSkipVar(c);
                                break;
                            }
                            c = s.unmarshalUInt1();
                            // A second header byte with any bit above the low three set is handed
                            // to unmarshalSkipVarSub, and the list stays empty.
                            if (c >> 3 != 0)
                            {
                                s.unmarshalSkipVarSub(c);
                                break;
                            }
                            c &= 7;
                            int n = s.unmarshalUInt();
                            // The capacity reserved up front is capped: a count of 3 reserves 3,
                            // while a count of 200000 reserves 65536 and the list grows from
                            // there.
                            parms.Capacity = n < 65536 ? n : 65536;
                            for (; n > 0; --n)
                                parms.Add(s.unmarshalBeanKV(ChatMessageParam.create(), c));
                            break;
                        }
                    case 3:
                        // Tag 12 arrives here as field 12 >> 2 = 3 with kind 0.
                        messageId = s.unmarshalInt(c);
                        break;
                    // Field numbers 4 to 61 are unknown and skipped by kind.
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
                    // Field numbers above 62 are skipped too.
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
