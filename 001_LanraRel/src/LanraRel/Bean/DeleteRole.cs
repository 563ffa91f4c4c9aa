/*
 * Carries a 64-bit roleId plus pIndex and encodes them as tagged fields in an OctetsStream ended
 * by a zero byte. roleId is field 1 and pIndex is field 62, each written only when nonzero.
 * unmarshal loops over tags until the zero byte and skips unknown ids by their type bits.
 */
using System;

namespace LanraRel.Bean
{
    public class DeleteRole : IBean
    {
        public const int BEAN_TYPE = 32;

        public int pIndex;
        public long roleId;

        public DeleteRole(long roleId)
        {
            this.roleId = roleId;
        }

        public DeleteRole()
        {
        }

        /// <summary>
        /// Zeroes roleId; pIndex keeps its value.
        /// </summary>
        public void reset()
        {
            this.roleId = 0;
        }

        /// <summary>
        /// Copies roleId only.
        /// </summary>
        public void assign(ref DeleteRole b)
        {
            this.roleId = b.roleId;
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

        public static DeleteRole create()
        {
            DeleteRole obj = new DeleteRole();
            return obj;
        }

        /// <summary>
        /// A zero roleId is not written. Tag 4 means field 1, type bits 0.
        /// </summary>
        public OctetsStream marshal(OctetsStream os)
        {
            // 1: long roleId
            if (roleId != 0)
            {
                os.marshal1(4).marshal(roleId);
            }

            // Tag 248 = 62<<2 carries pIndex.
            if (pIndex != 0)
            {
                os.marshal1(248).marshal(pIndex);
            }

            // Closing zero byte.
            return os.marshal1(0);
        }

        public OctetsStream unmarshal(OctetsStream os)
        {
            // init() clears nothing, so a missing roleId keeps the previous value.
            init();

            while (true)
            {
                int num = os.unmarshalUInt1();
                int type = num & 3;

                switch (num >> 2)
                {
                    case 0:
                        return os;

                    case 1:
                        // roleId is decoded with unmarshalLong, not unmarshalInt, matching its
                        // long field type.
                        roleId = os.unmarshalLong(type);
                        break;

                    case 62:
                        pIndex = os.unmarshalInt(type);
                        break;

                    // Unknown ids are consumed according to their type bits.
                    default:
                        os.unmarshalSkipVar(type);
                        break;
                }
            }
        }
    }
}
