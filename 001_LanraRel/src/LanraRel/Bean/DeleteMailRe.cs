/*
 * Carries ret and mailVersion plus pIndex as tagged fields in an OctetsStream, ended by a zero
 * byte. Field ids are 1, 10 and 62, so ids need not be consecutive, and any id in between that
 * arrives is skipped on read. marshal writes only nonzero values. unmarshal loops over tags,
 * assigns the known fields and returns at the zero tag.
 */
using System;

namespace LanraRel.Bean
{
    public class DeleteMailRe : IBean
    {
        public const int BEAN_TYPE = 439;

        public int pIndex;
        public int ret;
        public int mailVersion;

        public DeleteMailRe(int ret, int mailVersion)
        {
            this.ret = ret;
            this.mailVersion = mailVersion;
        }

        public DeleteMailRe()
        {
        }

        /// <summary>
        /// Clears ret and mailVersion but not pIndex.
        /// </summary>
        public void reset()
        {
            this.ret = 0;
            this.mailVersion = 0;
        }

        /// <summary>
        /// Copies ret and mailVersion from b; pIndex stays.
        /// </summary>
        public void assign(ref DeleteMailRe b)
        {
            this.ret = b.ret;
            this.mailVersion = b.mailVersion;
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
            return 64;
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
            return 1024;
        }

        public void init()
        {
        }

        public static DeleteMailRe create()
        {
            DeleteMailRe obj = new DeleteMailRe();
            return obj;
        }

        /// <summary>
        /// Fields equal to zero are left out of the output.
        /// </summary>
        public OctetsStream marshal(OctetsStream os)
        {
            // 1: int ret
            if (ret != 0)
            {
                os.marshal1(4).marshal(ret);
            }

            // 10: int mailVersion
            if (mailVersion != 0)
            {
                // Tag 40 is field 10 with type bits 0 (10<<2 = 40).
                os.marshal1(40).marshal(mailVersion);
            }

            // pIndex is field 62, tag 248.
            if (pIndex != 0)
            {
                os.marshal1(248).marshal(pIndex);
            }

            // Zero terminates the field list.
            return os.marshal1(0);
        }

        public OctetsStream unmarshal(OctetsStream os)
        {
            // Nothing is reset here, so fields absent from the stream retain their prior values.
            init();

            while (true)
            {
                int num = os.unmarshalUInt1();
                // Example: byte 40 gives id 40>>2 = 10 and type 0, so it is read into mailVersion.
                int type = num & 3;

                switch (num >> 2)
                {
                    case 0:
                        return os;

                    case 1:
                        ret = os.unmarshalInt(type);
                        break;

                    case 10:
                        mailVersion = os.unmarshalInt(type);
                        break;

                    case 62:
                        pIndex = os.unmarshalInt(type);
                        break;

                    // Ids 2 to 9 or any other unknown id end up here and are skipped by type.
                    default:
                        os.unmarshalSkipVar(type);
                        break;
                }
            }
        }
    }
}
