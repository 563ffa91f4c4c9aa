/*
 * Carries a mailId plus pIndex and encodes them in an OctetsStream as tagged fields ended by a
 * zero byte. A nonzero mailId is written under field id 1 and pIndex under field id 62. unmarshal
 * reads tags until the zero byte and skips ids it does not know by their type bits.
 */
using System;

namespace LanraRel.Bean
{
    public class DeleteMail : IBean
    {
        public const int BEAN_TYPE = 438;

        public int pIndex;
        public int mailId;

        public DeleteMail(int mailId)
        {
            this.mailId = mailId;
        }

        public DeleteMail()
        {
        }

        /// <summary>
        /// Zeroes mailId; pIndex is untouched.
        /// </summary>
        public void reset()
        {
            this.mailId = 0;
        }

        /// <summary>
        /// Copies mailId only.
        /// </summary>
        public void assign(ref DeleteMail b)
        {
            this.mailId = b.mailId;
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

        public static DeleteMail create()
        {
            DeleteMail obj = new DeleteMail();
            return obj;
        }

        /// <summary>
        /// A zero mailId is omitted entirely. Tag 4 is field 1 with type 0.
        /// </summary>
        public OctetsStream marshal(OctetsStream os)
        {
            // 1: int mailId
            if (mailId != 0)
            {
                os.marshal1(4).marshal(mailId);
            }

            // 248 = 62<<2 marks pIndex.
            if (pIndex != 0)
            {
                os.marshal1(248).marshal(pIndex);
            }

            // Zero byte closes the record.
            return os.marshal1(0);
        }

        public OctetsStream unmarshal(OctetsStream os)
        {
            // init() is empty, so an absent mailId keeps the object's earlier value.
            init();

            while (true)
            {
                int num = os.unmarshalUInt1();
                // Example: tag 4 gives id 1 and type 0, which selects mailId.
                int type = num & 3;

                switch (num >> 2)
                {
                    case 0:
                        return os;

                    case 1:
                        mailId = os.unmarshalInt(type);
                        break;

                    case 62:
                        pIndex = os.unmarshalInt(type);
                        break;

                    // Unrecognised ids are skipped by their type so the next tag is read
                    // correctly.
                    default:
                        os.unmarshalSkipVar(type);
                        break;
                }
            }
        }
    }
}
