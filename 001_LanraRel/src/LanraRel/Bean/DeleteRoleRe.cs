/*
 * Carries a result code ret plus pIndex and encodes them in an OctetsStream as tagged fields ended
 * by a zero byte. ret is field 1 and pIndex is field 62, each sent only when nonzero. unmarshal
 * reads tags until the zero byte and skips others by type.
 */
using System;

namespace LanraRel.Bean
{
    public class DeleteRoleRe : IBean
    {
        public const int BEAN_TYPE = 33;

        public int pIndex;
        public int ret;

        public DeleteRoleRe(int ret)
        {
            this.ret = ret;
        }

        public DeleteRoleRe()
        {
        }

        /// <summary>
        /// Zeroes ret; pIndex is left alone.
        /// </summary>
        public void reset()
        {
            this.ret = 0;
        }

        /// <summary>
        /// Copies ret only.
        /// </summary>
        public void assign(ref DeleteRoleRe b)
        {
            this.ret = b.ret;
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
            return 256;
        }

        public void init()
        {
        }

        public static DeleteRoleRe create()
        {
            DeleteRoleRe obj = new DeleteRoleRe();
            return obj;
        }

        /// <summary>
        /// ret equal to zero produces no bytes, and reads back as zero only on an object whose ret
        /// is already zero.
        /// </summary>
        public OctetsStream marshal(OctetsStream os)
        {
            // 1: int ret
            if (ret != 0)
            {
                os.marshal1(4).marshal(ret);
            }

            // pIndex goes out as field 62, tag 248.
            if (pIndex != 0)
            {
                os.marshal1(248).marshal(pIndex);
            }

            // End marker.
            return os.marshal1(0);
        }

        public OctetsStream unmarshal(OctetsStream os)
        {
            // init() is empty; absent fields are not reset.
            init();

            while (true)
            {
                int num = os.unmarshalUInt1();
                // Example: byte 4 gives field 1, type 0, so it is read into ret.
                int type = num & 3;

                switch (num >> 2)
                {
                    case 0:
                        return os;

                    case 1:
                        ret = os.unmarshalInt(type);
                        break;

                    case 62:
                        pIndex = os.unmarshalInt(type);
                        break;

                    // Any other id is skipped using its type bits.
                    default:
                        os.unmarshalSkipVar(type);
                        break;
                }
            }
        }
    }
}
