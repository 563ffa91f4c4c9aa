/*
 * Holds single values (check type, id, num and a long rest time) and three lists (ids, nums and
 * long rest times), and serialises them. The scalars are fields 1, 2, 3 and 5, the lists are
 * fields 6, 7 and 8, pIndex is field 62, and a zero byte ends the record. Each field is written
 * only when it is nonzero or nonempty. unmarshal gives the lists fresh instances, then reads tags
 * until the zero byte. It decodes restCoolDownTimeMS and the third list as long values.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using LanraRel.Bean;
namespace LanraRel.Bean
{

    public class GetCDInfoRe : IBean
    {
        public const int BEAN_TYPE = 67;

        public int pIndex;

        public int numCheckType;

        public int id;

        public int num;

        /// <summary>
        /// Field 5 (tag 20 = 5 &lt;&lt; 2). There is no case for field 4, so a tag with id 4 falls
        /// to default and is skipped.
        /// </summary>
        public long restCoolDownTimeMS;

        /// <summary>
        /// 数量变化检测
        /// </summary>
        public List<int> ids;

        /// <summary>
        /// Field 7, written and read separately from ids (field 6).
        /// </summary>
        public List<int> nums;

        /// <summary>
        /// 冷却检测
        /// </summary>
        public List<long> restCoolDownTimeMSs;

        /// <summary>
        /// Copies each collection into a new list; a null collection gives an empty list.
        /// </summary>
        public GetCDInfoRe(int numCheckType, int id, int num, long restCoolDownTimeMS, ICollection<int> ids, ICollection<int> nums, ICollection<long> restCoolDownTimeMSs)
        {
            this.numCheckType = numCheckType;
            this.id = id;
            this.num = num;
            this.restCoolDownTimeMS = restCoolDownTimeMS;
            this.ids = new List<int>();
            if (ids != null) { this.ids.AddRange(ids); }
            this.nums = new List<int>();
            if (nums != null) { this.nums.AddRange(nums); }
            this.restCoolDownTimeMSs = new List<long>();
            if (restCoolDownTimeMSs != null) { this.restCoolDownTimeMSs.AddRange(restCoolDownTimeMSs); }

        }
        public GetCDInfoRe()
        {
            ids = new List<int>();
            nums = new List<int>();
            restCoolDownTimeMSs = new List<long>();

        }

        /// <summary>
        /// Zeroes the scalars and empties the lists in place; pIndex keeps its value.
        /// </summary>
        public void reset()
        {
            numCheckType = 0;
            id = 0;
            num = 0;
            restCoolDownTimeMS = 0;
            ids.Clear();
            nums.Clear();
            restCoolDownTimeMSs.Clear();

        }

        /// <summary>
        /// Copies b's scalars and list contents into this object's own lists; pIndex is not copied.
        /// </summary>
        public void assign(ref GetCDInfoRe b)
        {
            numCheckType = b.numCheckType;
            id = b.id;
            num = b.num;
            restCoolDownTimeMS = b.restCoolDownTimeMS;
            ids.Clear();
            if (b.ids != null) { ids.AddRange(b.ids); }
            nums.Clear();
            if (b.nums != null) { nums.AddRange(b.nums); }
            restCoolDownTimeMSs.Clear();
            if (b.restCoolDownTimeMSs != null) { restCoolDownTimeMSs.AddRange(b.restCoolDownTimeMSs); }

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
        /// <summary>
        /// Runs first in unmarshal. It gives new lists but leaves the four scalars at their current
        /// values.
        /// </summary>
        public void init()
        {
            ids = new List<int>();
            nums = new List<int>();
            restCoolDownTimeMSs = new List<long>();

        }
        public static GetCDInfoRe create()
        {
            GetCDInfoRe t = new GetCDInfoRe();

            return t;
        }
        public OctetsStream marshal(OctetsStream os)
        {

            if (numCheckType != 0) { os.marshal1(4).marshal(numCheckType); }

            if (id != 0) { os.marshal1(8).marshal(id); }

            if (num != 0) { os.marshal1(12).marshal(num); }

            // The long value carries the same type code 0 in its tag as the ints do. The reader
            // chooses unmarshalLong by field id, not by the tag.
            if (restCoolDownTimeMS != 0) { os.marshal1(20).marshal(restCoolDownTimeMS); }

            // 6912 = 0x1B00, 7936 = 0x1F00 and 8960 = 0x2300. Tag bytes 0x1B, 0x1F and 0x23
            // shifted right by two give fields 6, 7 and 8, all with type 3, and each second byte
            // 0x00 is the element kind.
            if (ids != null && ids.Count > 0) { os.marshal2(6912).marshalUInt(ids.Count); for (int i = 0; i < ids.Count; i++) { os.marshal(ids[i]); } }

            if (nums != null && nums.Count > 0) { os.marshal2(7936).marshalUInt(nums.Count); for (int i = 0; i < nums.Count; i++) { os.marshal(nums[i]); } }

            if (restCoolDownTimeMSs != null && restCoolDownTimeMSs.Count > 0) { os.marshal2(8960).marshalUInt(restCoolDownTimeMSs.Count); for (int i = 0; i < restCoolDownTimeMSs.Count; i++) { os.marshal(restCoolDownTimeMSs[i]); } }

            if (pIndex != 0) { os.marshal1(248).marshal(pIndex); }

            return os.marshal1(0);
        }
        public OctetsStream unmarshal(OctetsStream os)
        {

            init();

            while (true)
            {

                int k = os.unmarshalUInt1();

                int t = k & 3;

                switch (k >> 2)
                {

                    case 0: return os;


                    case 1: numCheckType = os.unmarshalInt(t); break;


                    case 2: id = os.unmarshalInt(t); break;


                    case 3: num = os.unmarshalInt(t); break;


                    // Field 5 must be read as long to match marshal, which writes a long for it.
                    case 5: restCoolDownTimeMS = os.unmarshalLong(t); break;


                    case 6:
                        {
                            ids.Clear();

                            // List header check: a non-list type, or an element byte with bits
                            // above the low three set, is skipped.
                            if (t != 3) { os.unmarshalSkipVar(t); break; } else { t = os.unmarshalUInt1(); } if (t >> 3 != 0) { os.unmarshalSkipVarSub(t); break; } else { t &= 7; }
                            int n = os.unmarshalUInt();
                            // The capacity is capped at 65536; the loop still reads all n values.
                            ids.Capacity = n < 65536 ? n : 65536;
                            for (; n > 0; n--)
                            {
                                ids.Add(os.unmarshalIntKV(t));
                            }
                        }
                        break;


                    case 7:
                        {
                            nums.Clear();

                            if (t != 3) { os.unmarshalSkipVar(t); break; } else { t = os.unmarshalUInt1(); } if (t >> 3 != 0) { os.unmarshalSkipVarSub(t); break; } else { t &= 7; }
                            int n = os.unmarshalUInt();
                            nums.Capacity = n < 65536 ? n : 65536;
                            for (; n > 0; n--)
                            {
                                nums.Add(os.unmarshalIntKV(t));
                            }
                        }
                        break;


                    case 8:
                        {
                            restCoolDownTimeMSs.Clear();

                            if (t != 3) { os.unmarshalSkipVar(t); break; } else { t = os.unmarshalUInt1(); } if (t >> 3 != 0) { os.unmarshalSkipVarSub(t); break; } else { t &= 7; }
                            int n = os.unmarshalUInt();
                            restCoolDownTimeMSs.Capacity = n < 65536 ? n : 65536;
                            for (; n > 0; n--)
                            {
                                // Elements of field 8 are read as long, matching the long values
                                // that marshal writes.
                                restCoolDownTimeMSs.Add(os.unmarshalLongKV(t));
                            }
                        }
                        break;


                    case 62: pIndex = os.unmarshalInt(t); break;


                    // Ids without a case, including 4, are skipped according to their type code.
                    default: os.unmarshalSkipVar(t); break;

                }

            }

        }
    }

}
