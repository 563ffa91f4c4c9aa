/*
 * Carries two strings and pIndex as a tagged record. marshal writes each non-empty string and a
 * nonzero pIndex behind a one-byte tag, then a zero terminator, and unmarshal reads tags back
 * until that terminator. The constructors, reset, assign and init all turn a missing string into
 * an empty one, which marshal depends on when it reads Length.
 */
namespace LanraRel.Bean
{
    using LanraRel;
    using System;

    public class ClientParams : IBean
    {
        public const int BEAN_TYPE = 0x24f;
        public int pIndex;
        public string str1;
        public string str2;

        /// <summary>
        /// Null arguments become empty strings, since marshal reads Length on both.
        /// </summary>
        public ClientParams(string str1, string str2)
        {
            this.str1 = (str1 != null) ? str1 : string.Empty;
            this.str2 = (str2 != null) ? str2 : string.Empty;
        }

        public ClientParams()
        {
            this.str1 = string.Empty;
            this.str2 = string.Empty;
        }

        public void reset()
        {
            this.str1 = string.Empty;
            this.str2 = string.Empty;
        }

        /// <summary>
        /// Strings cannot change, so taking b's references is enough; pIndex is not copied.
        /// </summary>
        public void assign(ref ClientParams b)
        {
            this.str1 = (b.str1 != null) ? b.str1 : string.Empty;
            this.str2 = (b.str2 != null) ? b.str2 : string.Empty;
        }

        public int Type()
        {
            return 0x24f;
        }

        public int reType()
        {
            return 0;
        }

        public int initSize()
        {
            return 0x40;
        }

        public int getPIndex()
        {
            return this.pIndex;
        }

        public void setPIndex(int pIndex)
        {
            this.pIndex = pIndex;
        }

        public int maxSize()
        {
            return 0x800;
        }

        public void init()
        {
            this.str1 = string.Empty;
            this.str2 = string.Empty;
        }

        public static ClientParams create()
        {
            ClientParams clientParams = new ClientParams();
            return clientParams;
        }

        public OctetsStream marshal(OctetsStream s)
        {
            // Tag 5 is field 1 with kind 1 (string); an empty string writes nothing.
            if (this.str1.Length > 0)
            {
                s.marshal1(5).marshal(this.str1);
            }
            // Tag 9 is field 2, kind 1.
            if (this.str2.Length > 0)
            {
                s.marshal1(9).marshal(this.str2);
            }
            if (this.pIndex != 0)
            {
                s.marshal1(0xf8).marshal(this.pIndex);
            }
            return s.marshal1(0);
        }

        public OctetsStream unmarshal(OctetsStream s)
        {
            // Both strings start empty, so a string absent from the stream decodes as empty.
            this.init();
            while (true)
            {
                // Kind is the low two bits and field the rest: tag 9 gives kind 1 and field 2.
                int tag = s.unmarshalUInt1();
                int type = tag & 3;
                switch (tag >> 2)
                {
                    case 0:
                        return s;

                    case 1:
                        this.str1 = s.unmarshalString(type);
                        break;

                    case 2:
                        this.str2 = s.unmarshalString(type);
                        break;

                    case 0x3e:
                        this.pIndex = s.unmarshalInt(type);
                        break;

                    // Any field other than 0, 1, 2 and 62 is skipped by its kind.
                    default:
                        s.unmarshalSkipVar(type);
                        break;
                }
            }
        }
    }
}
