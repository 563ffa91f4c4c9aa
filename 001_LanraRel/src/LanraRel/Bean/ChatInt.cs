/*
 * Carries a single integer, content, and pIndex through the tagged stream format shared by these
 * chat beans. marshal emits field 1 and field 62 only when they are non-zero, then a zero
 * terminator. unmarshal reads tags in a loop until it meets that terminator, storing known fields
 * and skipping every other field number by its kind.
 */
using System;

namespace LanraRel.Bean
{
    public class ChatInt : IBean
    {
        public const int BEAN_TYPE = 625;

        /// <summary>
        /// reset and assign do not touch pIndex; only setPIndex and field 62 in unmarshal set it.
        /// </summary>
        public int pIndex;

        public int content;

        public ChatInt(int content)
        {
            this.content = content;
        }
        public ChatInt()
        {
        }

        public void reset()
        {
            // reset clears content but leaves pIndex as it is.
            content = 0;
        }

        public void assign(ref ChatInt b)
        {
            // Copies content only; pIndex is not part of the copy.
            content = b.content;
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
            // Setting content here makes it read as zero whenever the stream lacks field 1.
            content = 0;
        }

        public static ChatInt create()
        {
            ChatInt me = new ChatInt();
            return me;
        }

        public OctetsStream marshal(OctetsStream s)
        {
            // Tag 4 * 1 + 0 = 4 is field 1 with kind 0; for example, content 7 is written as tag 4
            // followed by the value, and content 0 writes nothing.
            if (content != 0)
                s.marshal1(4 * 1 + 0).marshal(content);
            // Tag 4 * 62 + 0 = 248 carries pIndex, which case 62 reads back.
            if (pIndex != 0)
                s.marshal1(4 * 62 + 0).marshal(pIndex);
            // The zero tag ends the bean, so a bean with content 0 and pIndex 0 marshals to this
            // one byte.
            return s.marshal1(0);
        }

        public OctetsStream unmarshal(OctetsStream s)
        {
            // init clears content, so it reads as zero when the stream lacks field 1.
            init();
            for (; ; )
            {
                // The low two bits of the tag are the kind that unmarshalInt receives, and the
                // rest is the field number; tag 4 gives field 1, kind 0.
                int i = s.unmarshalUInt1();
                int c = i & 3;
                switch (i >> 2)
                {
                    case 0:
                        return s;
                    // A zero value never arrives on the wire, so a missing field means zero.
                    case 1:
                        content = s.unmarshalInt(c);
                        break;
                    // Field numbers 2 to 61 are unknown to this bean and are skipped by kind.
                    case 2:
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
