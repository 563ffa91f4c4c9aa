/*
 * Carries one integer, content, plus pIndex through the tagged stream format shared by these chat
 * beans. marshal writes content as field 1 and pIndex as field 62, each only when non-zero,
 * followed by a zero terminator. unmarshal reads tags until it reaches that terminator.
 */
using System;

namespace LanraRel.Bean
{
    public class ChatGsId : IBean
    {
        public const int BEAN_TYPE = 627;

        /// <summary>
        /// reset and assign leave pIndex alone; only setPIndex and field 62 of the stream change
        /// it.
        /// </summary>
        public int pIndex;

        public int content;

        public ChatGsId(int content)
        {
            this.content = content;
        }
        public ChatGsId()
        {
        }

        public void reset()
        {
            // Only content is cleared here; pIndex keeps its value.
            content = 0;
        }

        public void assign(ref ChatGsId b)
        {
            // Only content is copied; pIndex stays as it was.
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
        }

        public static ChatGsId create()
        {
            ChatGsId me = new ChatGsId();
            return me;
        }

        public OctetsStream marshal(OctetsStream s)
        {
            // Tag 4 * 1 + 0 = 4 is field 1 with kind 0. A content of 0 adds no bytes, so a bean
            // whose fields are all zero marshals to the single zero terminator.
            if (content != 0)
                s.marshal1(4 * 1 + 0).marshal(content);
            // Tag 4 * 62 + 0 = 248 carries pIndex, which unmarshal reads back in case 62.
            if (pIndex != 0)
                s.marshal1(4 * 62 + 0).marshal(pIndex);
            return s.marshal1(0);
        }

        public OctetsStream unmarshal(OctetsStream s)
        {
            init();
            for (; ; )
            {
                // Tag 4 splits into field 4 >> 2 = 1 and kind 4 & 3 = 0, and that kind is passed
                // to unmarshalInt.
                int i = s.unmarshalUInt1();
                int c = i & 3;
                switch (i >> 2)
                {
                    case 0:
                        return s;
                    case 1:
                        content = s.unmarshalInt(c);
                        break;
                    // Fields 2 to 61 have no meaning in this bean and are skipped by their kind,
                    // so extra fields from another writer do not stop decoding.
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
