/*
 * Holds two server-and-role pairs, the requesting side's gsId and rid and the target's otherGsId
 * and otherRid, and converts them to and from an OctetsStream as tagged fields 1 to 4. Optional
 * field 62 carries pIndex, and a 0 byte closes the encoding. marshal writes only nonzero values,
 * each after a tag byte (field number << 2, wire type 0), using the long overload for the two role
 * ids. unmarshal reads tags until the 0 and reads fields 2 and 4 back with unmarshalLong.
 */
using System;

using LanraRel;
using LanraRel.Bean;

namespace LanraRel.Bean
{
    public class SelfInterGetOtherRoleInfo : IBean
    {
        public const int BEAN_TYPE = 1051;
        /// <summary>
        /// Field 62, written only when nonzero. reset() and assign() do not touch it.
        /// </summary>
        public int pIndex;
        public int gsId;  // var, 战斗服
        public long rid;  // var, 角色id
        public int otherGsId;  // var, 获取角色战斗服
        public long otherRid;  // var, 获取角色id

        public SelfInterGetOtherRoleInfo(int gsId, long rid, int otherGsId, long otherRid)
        {
            this.gsId = gsId;
            this.rid = rid;
            this.otherGsId = otherGsId;
            this.otherRid = otherRid;
        }

        public SelfInterGetOtherRoleInfo()
        {
        }

        public void reset()
        {
            this.gsId = 0;
            this.rid = 0L;
            this.otherGsId = 0;
            this.otherRid = 0L;
        }

        public void assign(ref SelfInterGetOtherRoleInfo b)
        {
            this.gsId = b.gsId;
            this.rid = b.rid;
            this.otherGsId = b.otherGsId;
            this.otherRid = b.otherRid;
        }

        public int Type()
        {
            return BEAN_TYPE;
        }

        public int reType()
        {
            return 0;  // return  0 if no such re-bean
        }

        public int initSize()
        {
            return 64;  // optimized initial capacity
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
            return 256;  // MAXSIZE
        }

        public void init()
        {
        }

        public static SelfInterGetOtherRoleInfo create()
        {
            SelfInterGetOtherRoleInfo r = new SelfInterGetOtherRoleInfo();
            return r;
        }

        public OctetsStream marshal(OctetsStream s)
        {
            if (gsId != 0) {
                s.marshal1((1 << 2) + 0)  // 1,var,
                    .marshal(this.gsId);  // var
            }
            // The comparison is against 0L because rid is a long, and the chained marshal call
            // takes the long overload.
            if (rid != 0L) {
                s.marshal1((2 << 2) + 0)  // 2,var,
                    .marshal(this.rid);  // var
            }
            if (otherGsId != 0) {
                s.marshal1((3 << 2) + 0)  // 3,var,
                    .marshal(this.otherGsId);  // var
            }
            if (otherRid != 0L) {
                // Tag (4 << 2) + 0 = 16 carries otherRid.
                s.marshal1((4 << 2) + 0)  // 4,var,
                    .marshal(this.otherRid);  // var
            }

            if (pIndex != 0) {
                s.marshal1((62 << 2) + 0)
                    .marshal(pIndex);
            }
            return s.marshal1(0);
        }

        public OctetsStream unmarshal(OctetsStream s)
        {
            // init() clears nothing, so any of the four fields absent from the stream keeps this
            // object's previous value.
            init();
            for (;;) {
                int tag = s.unmarshalUInt1();
                int type = tag & 3;  // type = tag % 4
                // Tag 16 gives field 16 >> 2 = 4 (otherRid) and wire type 0. Fields 2 and 4 are
                // read as longs, and 1 and 3 as ints.
                switch (tag >> 2) {
                    case 0:
                        return s;
                    case 1:
                        this.gsId = s.unmarshalInt(type);  // var
                        break;
                    case 2:
                        this.rid = s.unmarshalLong(type);  // var
                        break;
                    case 3:
                        this.otherGsId = s.unmarshalInt(type);  // var
                        break;
                    case 4:
                        this.otherRid = s.unmarshalLong(type);  // var
                        break;
                    case 62:
                        this.pIndex= s.unmarshalInt(type);
                        break;
                    default:
                        s.unmarshalSkipVar(type);  // skip unknown field
                        break;
                }
            }
        }
    }
}
