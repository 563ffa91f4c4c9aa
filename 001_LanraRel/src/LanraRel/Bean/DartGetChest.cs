/*
 * Carries petCareer and awardIndex plus pIndex, and converts them to and from an OctetsStream as a
 * run of tagged fields closed by a zero byte. marshal writes each nonzero field as a tag byte
 * holding the field id in its upper bits and a value type in its low two bits, followed by the
 * value. unmarshal reads tags in a loop, stores the fields whose id it knows and skips the rest,
 * so a sender with extra fields can still be read.
 */
using System;

namespace LanraRel.Bean
{
    public class DartGetChest : IBean
    {
        public const int BEAN_TYPE = 11204;

        public int pIndex;
        public int petCareer;
        public int awardIndex;

        public DartGetChest(int petCareer, int awardIndex)
        {
            this.petCareer = petCareer;
            this.awardIndex = awardIndex;
        }

        public DartGetChest()
        {
        }

        /// <summary>
        /// Zeroes the two payload fields; pIndex keeps its current value.
        /// </summary>
        public void reset()
        {
            this.petCareer = 0;
            this.awardIndex = 0;
        }

        /// <summary>
        /// Copies only the payload fields from b; pIndex is not copied.
        /// </summary>
        public void assign(ref DartGetChest b)
        {
            this.petCareer = b.petCareer;
            this.awardIndex = b.awardIndex;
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

        public static DartGetChest create()
        {
            DartGetChest obj = new DartGetChest();
            return obj;
        }

        /// <summary>
        /// Tag 4 is field 1 with type bits 0 (1&lt;&lt;2 = 4) and tag 8 is field 2 (2&lt;&lt;2 =
        /// 8); a zero value is not written, so a reader finds that field absent.
        /// </summary>
        public OctetsStream marshal(OctetsStream os)
        {
            // 1: int petCareer
            if (petCareer != 0)
            {
                os.marshal1(4).marshal(petCareer);
            }

            // 2: int awardIndex
            if (awardIndex != 0)
            {
                os.marshal1(8).marshal(awardIndex);
            }

            // pIndex goes out under field id 62, since 62<<2 = 248, after the payload fields.
            if (pIndex != 0)
            {
                os.marshal1(248).marshal(pIndex);
            }

            // The zero byte is the end marker; unmarshal returns when it reads field id 0.
            return os.marshal1(0);
        }

        public OctetsStream unmarshal(OctetsStream os)
        {
            // init() resets nothing here, so a field absent from the stream keeps whatever value
            // the object already held.
            init();

            while (true)
            {
                int num = os.unmarshalUInt1();
                // Example: tag byte 8 gives field id 8>>2 = 2 and type 8&3 = 0, which selects
                // awardIndex.
                int type = num & 3;

                switch (num >> 2)
                {
                    case 0:
                        return os;

                    case 1:
                        petCareer = os.unmarshalInt(type);
                        break;

                    case 2:
                        awardIndex = os.unmarshalInt(type);
                        break;

                    case 62:
                        pIndex = os.unmarshalInt(type);
                        break;

                    // An unknown id is skipped according to its type bits, so decoding continues
                    // with the next tag.
                    default:
                        os.unmarshalSkipVar(type);
                        break;
                }
            }
        }
    }
}
