/*
 * Carries ret, petId, fishId and petVersion plus pIndex and encodes them in an OctetsStream as
 * tagged fields with ids 1, 2, 3, 10 and 62, ended by a zero byte. marshal writes each nonzero
 * value after a tag byte of id<<2 with type bits 0. unmarshal loops over tags, fills the matching
 * field, skips unknown ids, including 4 to 9, by their type bits, and returns at the zero tag.
 */
using System;

namespace LanraRel.Bean
{
    public class EatFishRe : IBean
    {
        public const int BEAN_TYPE = 128;

        public int pIndex;
        public int ret;
        public int petId;
        public int fishId;
        public int petVersion;

        public EatFishRe(int ret, int petId, int fishId, int petVersion)
        {
            this.ret = ret;
            this.petId = petId;
            this.fishId = fishId;
            this.petVersion = petVersion;
        }

        public EatFishRe()
        {
        }

        /// <summary>
        /// Zeroes the four payload fields; pIndex is left as is.
        /// </summary>
        public void reset()
        {
            this.ret = 0;
            this.petId = 0;
            this.fishId = 0;
            this.petVersion = 0;
        }

        /// <summary>
        /// Copies the four payload fields from b; pIndex is not copied.
        /// </summary>
        public void assign(ref EatFishRe b)
        {
            this.ret = b.ret;
            this.petId = b.petId;
            this.fishId = b.fishId;
            this.petVersion = b.petVersion;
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

        public static EatFishRe create()
        {
            EatFishRe obj = new EatFishRe();
            return obj;
        }

        /// <summary>
        /// Only nonzero values are emitted, so a zero field is simply absent from the stream.
        /// </summary>
        public OctetsStream marshal(OctetsStream os)
        {
            // 1: int ret
            if (ret != 0)
            {
                os.marshal1(4).marshal(ret);
            }

            // 2: int petId
            if (petId != 0)
            {
                // Tag 8 = 2<<2 for petId; fishId below uses 12 = 3<<2.
                os.marshal1(8).marshal(petId);
            }

            // 3: int fishId
            if (fishId != 0)
            {
                os.marshal1(12).marshal(fishId);
            }

            // 10: int petVersion
            if (petVersion != 0)
            {
                // petVersion is field 10: 10<<2 = 40.
                os.marshal1(40).marshal(petVersion);
            }

            // pIndex is field 62, tag 248.
            if (pIndex != 0)
            {
                os.marshal1(248).marshal(pIndex);
            }

            // End-of-record zero byte.
            return os.marshal1(0);
        }

        public OctetsStream unmarshal(OctetsStream os)
        {
            // init() clears nothing, so on a reused object an omitted field keeps its old value.
            init();

            while (true)
            {
                int num = os.unmarshalUInt1();
                // Example: byte 40 gives id 40>>2 = 10 and type 40&3 = 0, so it is read into
                // petVersion.
                int type = num & 3;

                switch (num >> 2)
                {
                    case 0:
                        return os;

                    case 1:
                        ret = os.unmarshalInt(type);
                        break;

                    case 2:
                        petId = os.unmarshalInt(type);
                        break;

                    case 3:
                        fishId = os.unmarshalInt(type);
                        break;

                    case 10:
                        petVersion = os.unmarshalInt(type);
                        break;

                    case 62:
                        pIndex = os.unmarshalInt(type);
                        break;

                    // Ids with no case here are skipped according to their type bits.
                    default:
                        os.unmarshalSkipVar(type);
                        break;
                }
            }
        }
    }
}
