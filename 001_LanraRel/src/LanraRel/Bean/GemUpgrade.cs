/*
 * Holds one gem upgrade request and converts it to and from an OctetsStream. The request has an
 * equipped flag, a position, a gem index and two lists of material gem ids and counts. marshal
 * writes each nonzero or nonempty field as a tag byte followed by its value: the field id sits in
 * the bits above the low two, and the low two bits are a type code. A zero byte closes the record.
 * unmarshal reads tags in a loop until that zero byte, dispatches on the field id and skips ids it
 * has no case for. Zero and empty fields are never written, so on reading they are simply absent.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using LanraRel.Bean;
namespace LanraRel.Bean
{

    public class GemUpgrade : IBean
    {
        /// <summary>
        /// Type id returned by Type(); each bean class in these files returns a different constant.
        /// </summary>
        public const int BEAN_TYPE = 121200;

        /// <summary>
        /// Travels as field 62 (tag byte 248 = 62 &lt;&lt; 2, type 0). reset and assign leave it
        /// untouched, unlike the other fields.
        /// </summary>
        public int pIndex;

        /// <summary>
        /// 是否装备道具
        /// </summary>
        public bool isEquiped;

        /// <summary>
        /// 升级位置
        /// </summary>
        public int pos;

        /// <summary>
        /// 合成的正在升级中的GemIndex
        /// </summary>
        public int gemIndex;

        /// <summary>
        /// 作为升级素材的宝石的id
        /// </summary>
        public List<int> foodGemIds;

        /// <summary>
        /// 作为升级素材的宝石的数量
        /// </summary>
        public List<int> foodGemNums;

        /// <summary>
        /// Copies both collections into new lists, so later changes to the caller's collections do
        /// not reach this object. A null collection gives an empty list, and pIndex stays 0.
        /// </summary>
        public GemUpgrade(bool isEquiped, int pos, int gemIndex, ICollection<int> foodGemIds, ICollection<int> foodGemNums)
        {
            this.isEquiped = isEquiped;
            this.pos = pos;
            this.gemIndex = gemIndex;
            this.foodGemIds = new List<int>();
            if (foodGemIds != null) { this.foodGemIds.AddRange(foodGemIds); }
            this.foodGemNums = new List<int>();
            if (foodGemNums != null) { this.foodGemNums.AddRange(foodGemNums); }

        }
        public GemUpgrade()
        {
            foodGemIds = new List<int>();
            foodGemNums = new List<int>();

        }

        /// <summary>
        /// Empties the existing lists in place instead of replacing them; pIndex keeps its value.
        /// </summary>
        public void reset()
        {
            isEquiped = false;
            pos = 0;
            gemIndex = 0;
            foodGemIds.Clear();
            foodGemNums.Clear();

        }

        /// <summary>
        /// Copies the scalars and the list contents of b into this object's own lists. b is never
        /// reassigned even though it is passed by ref, and pIndex is not copied.
        /// </summary>
        public void assign(ref GemUpgrade b)
        {
            isEquiped = b.isEquiped;
            pos = b.pos;
            gemIndex = b.gemIndex;
            foodGemIds.Clear();
            if (b.foodGemIds != null) { foodGemIds.AddRange(b.foodGemIds); }
            foodGemNums.Clear();
            if (b.foodGemNums != null) { foodGemNums.AddRange(b.foodGemNums); }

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
            foodGemIds = new List<int>();
            foodGemNums = new List<int>();

        }
        public static GemUpgrade create()
        {
            GemUpgrade t = new GemUpgrade();

            return t;
        }
        public OctetsStream marshal(OctetsStream os)
        {

            // true goes out as field 1 (tag 4) with the value 1. false is omitted, and the reader
            // then keeps whatever isEquiped already held.
            if (isEquiped != false) { os.marshal1(4).marshal1(1); }

            if (pos != 0) { os.marshal1(8).marshal(pos); }

            if (gemIndex != 0) { os.marshal1(12).marshal(gemIndex); }

            // 4864 is 0x1300: tag byte 0x13 >> 2 gives field 4 with type 3 (a list), and the
            // second byte 0x00 is the element kind that unmarshal reads into t. The count follows,
            // then each id.
            if (foodGemIds != null && foodGemIds.Count > 0) { os.marshal2(4864).marshalUInt(foodGemIds.Count); for (int i = 0; i < foodGemIds.Count; i++) { os.marshal(foodGemIds[i]); } }

            if (foodGemNums != null && foodGemNums.Count > 0) { os.marshal2(5888).marshalUInt(foodGemNums.Count); for (int i = 0; i < foodGemNums.Count; i++) { os.marshal(foodGemNums[i]); } }

            if (pIndex != 0) { os.marshal1(248).marshal(pIndex); }

            // A zero byte means field 0, which is the case that makes unmarshal return.
            return os.marshal1(0);
        }
        public OctetsStream unmarshal(OctetsStream os)
        {

            // Gives the lists fresh instances, so a list a caller took from these fields earlier
            // is not changed. Scalars are not reset here, so a scalar missing from the stream
            // keeps the object's current value.
            init();

            while (true)
            {

                int k = os.unmarshalUInt1();

                // Example: k = 248 gives t = 0 and field 248 >> 2 = 62.
                int t = k & 3;

                switch (k >> 2)
                {

                    case 0: return os;


                    case 1: isEquiped = os.unmarshalInt(t) != 0; break;


                    case 2: pos = os.unmarshalInt(t); break;


                    case 3: gemIndex = os.unmarshalInt(t); break;


                    case 4:
                        {
                            // Clearing means that if the same list field appears twice in the
                            // stream, only its last occurrence survives.
                            foodGemIds.Clear();

                            // A list must arrive with type 3; any other type is skipped whole. The
                            // next byte holds the element kind in its low three bits, and a byte
                            // with any higher bit set is skipped with unmarshalSkipVarSub. Either
                            // break exits only the switch, so reading goes on with the next tag.
                            if (t != 3) { os.unmarshalSkipVar(t); break; } else { t = os.unmarshalUInt1(); } if (t >> 3 != 0) { os.unmarshalSkipVarSub(t); break; } else { t &= 7; }
                            int n = os.unmarshalUInt();
                            // The capacity is capped at 65536, so a large count in the input does
                            // not reserve that much up front. The loop still adds all n items,
                            // growing the list if needed.
                            foodGemIds.Capacity = n < 65536 ? n : 65536;
                            for (; n > 0; n--)
                            {
                                foodGemIds.Add(os.unmarshalIntKV(t));
                            }
                        }
                        break;


                    case 5:
                        {
                            foodGemNums.Clear();

                            if (t != 3) { os.unmarshalSkipVar(t); break; } else { t = os.unmarshalUInt1(); } if (t >> 3 != 0) { os.unmarshalSkipVarSub(t); break; } else { t &= 7; }
                            int n = os.unmarshalUInt();
                            foodGemNums.Capacity = n < 65536 ? n : 65536;
                            for (; n > 0; n--)
                            {
                                foodGemNums.Add(os.unmarshalIntKV(t));
                            }
                        }
                        break;


                    case 62: pIndex = os.unmarshalInt(t); break;


                    // Ids with no case here are skipped according to their type code, so a record
                    // carrying extra fields still decodes.
                    default: os.unmarshalSkipVar(t); break;

                }

            }

        }
    }

}
