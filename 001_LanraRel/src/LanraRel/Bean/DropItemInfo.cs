/*
 * Carries itemId and itemNum plus pIndex and encodes them in an OctetsStream as tagged fields
 * ended by a zero byte. itemId is field 1, itemNum is field 2 and pIndex is field 62, each written
 * only when nonzero. unmarshal reads tags until the zero byte, sets the known fields and skips
 * others by their type bits.
 */
using System;

namespace LanraRel.Bean
{
    public class DropItemInfo : IBean
    {
        public const int BEAN_TYPE = 2147287056;

        public int pIndex;
        public int itemId;
        public int itemNum;

        public DropItemInfo(int itemId, int itemNum)
        {
            this.itemId = itemId;
            this.itemNum = itemNum;
        }

        public DropItemInfo()
        {
        }

        /// <summary>
        /// Zeroes itemId and itemNum; pIndex stays.
        /// </summary>
        public void reset()
        {
            this.itemId = 0;
            this.itemNum = 0;
        }

        /// <summary>
        /// Copies itemId and itemNum from b; pIndex is not copied.
        /// </summary>
        public void assign(ref DropItemInfo b)
        {
            this.itemId = b.itemId;
            this.itemNum = b.itemNum;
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
            return 54;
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

        public static DropItemInfo create()
        {
            DropItemInfo obj = new DropItemInfo();
            return obj;
        }

        /// <summary>
        /// A zero itemId or itemNum writes no bytes. Tag 4 is field 1, tag 8 field 2.
        /// </summary>
        public OctetsStream marshal(OctetsStream os)
        {
            // 1: int itemId
            if (itemId != 0)
            {
                os.marshal1(4).marshal(itemId);
            }

            // 2: int itemNum
            if (itemNum != 0)
            {
                os.marshal1(8).marshal(itemNum);
            }

            // Tag 248 = 62<<2 carries pIndex.
            if (pIndex != 0)
            {
                os.marshal1(248).marshal(pIndex);
            }

            // The zero tag closes the record.
            return os.marshal1(0);
        }

        public OctetsStream unmarshal(OctetsStream os)
        {
            // init() is empty, so fields missing from the stream are not reset.
            init();

            while (true)
            {
                int num = os.unmarshalUInt1();
                // Example: byte 8 gives id 2 and type 0, so the value goes to itemNum.
                int type = num & 3;

                switch (num >> 2)
                {
                    case 0:
                        return os;

                    case 1:
                        itemId = os.unmarshalInt(type);
                        break;

                    case 2:
                        itemNum = os.unmarshalInt(type);
                        break;

                    case 62:
                        pIndex = os.unmarshalInt(type);
                        break;

                    // Unknown ids are skipped by type, keeping the read position on the next tag.
                    default:
                        os.unmarshalSkipVar(type);
                        break;
                }
            }
        }
    }
}
