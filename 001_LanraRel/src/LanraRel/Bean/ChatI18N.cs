/*
 * Carries one string, content, plus pIndex through the tagged stream format used by these chat
 * beans. marshal writes content as field 1 with kind 1 when it is non-empty, pIndex as field 62
 * when non-zero, and then a zero terminator. unmarshal first sets content back to empty through
 * init, then reads tags until it reaches that terminator.
 */
using System;

namespace LanraRel.Bean
{
    public class ChatI18N : IBean
    {
        public const int BEAN_TYPE = 628;

        /// <summary>
        /// pIndex is not reset or copied by reset and assign; setPIndex and field 62 are the only
        /// things that change it.
        /// </summary>
        public int pIndex;

        /// <summary>
        /// The constructors, reset, assign and init all store string.Empty instead of null, and
        /// marshal reads content.Length directly.
        /// </summary>
        public string content;

        public ChatI18N(string content)
        {
            // A null argument becomes string.Empty, which keeps the non-null rule.
            this.content = content ?? string.Empty;
        }
        public ChatI18N()
        {
            content = string.Empty;
        }

        public void reset()
        {
            content = string.Empty;
        }

        public void assign(ref ChatI18N b)
        {
            // A null source string becomes string.Empty; pIndex is not copied.
            content = b.content ?? string.Empty;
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
            content = string.Empty;
        }

        public static ChatI18N create()
        {
            ChatI18N me = new ChatI18N();
            return me;
        }

        public OctetsStream marshal(OctetsStream s)
        {
            // Tag 4 * 1 + 1 = 5 is field 1 with kind 1, the kind used here for strings. An empty
            // string is not written, and a reader then keeps the string.Empty set by init.
            if (content.Length > 0)
                s.marshal1(4 * 1 + 1).marshal(content);
            if (pIndex != 0)
                s.marshal1(4 * 62 + 0).marshal(pIndex);
            return s.marshal1(0);
        }

        public OctetsStream unmarshal(OctetsStream s)
        {
            // init sets content back to string.Empty, so when field 1 is absent it decodes as
            // empty.
            init();
            for (; ; )
            {
                // Tag 5 splits into field 5 >> 2 = 1 and kind 5 & 3 = 1, and that kind is handed
                // to unmarshalString.
                int i = s.unmarshalUInt1();
                int c = i & 3;
                switch (i >> 2)
                {
                    case 0:
                        return s;
                    case 1:
                        content = s.unmarshalString(c);
                        break;
                    // Fields 2 to 61 are unknown here and are skipped by their kind instead of
                    // failing the read.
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
                        // Field 62 carries pIndex, matching marshal's tag 248.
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
