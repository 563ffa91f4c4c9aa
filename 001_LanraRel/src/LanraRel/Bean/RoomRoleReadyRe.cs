/*
 * Holds a ready-toggle reply, a result code and the resulting ready state, and converts it to and
 * from an OctetsStream. Each nonzero field is written as a tag byte (field number shifted left by
 * 2, plus wire type 0) and its value, followed by a closing 0 byte. unmarshal reads tags until
 * that 0.
 */
using System;

using LanraRel;
using LanraRel.Bean;

namespace LanraRel.Bean
{
    public class RoomRoleReadyRe : IBean
    {
        public const int BEAN_TYPE = 120051;
        /// <summary>
        /// Field 62, sent only when nonzero. reset() and assign() leave it unchanged.
        /// </summary>
        public int pIndex;
        public int ret;  // var, 0 成功 1 失败
        public int newReadyState;  // var, 角色最终的准备状态 1准备 2未准备

        public RoomRoleReadyRe(int ret, int newReadyState)
        {
            this.ret = ret;
            this.newReadyState = newReadyState;
        }

        public RoomRoleReadyRe()
        {
        }

        public void reset()
        {
            this.ret = 0;
            this.newReadyState = 0;
        }

        public void assign(ref RoomRoleReadyRe b)
        {
            this.ret = b.ret;
            this.newReadyState = b.newReadyState;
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

        public static RoomRoleReadyRe create()
        {
            RoomRoleReadyRe r = new RoomRoleReadyRe();
            return r;
        }

        public OctetsStream marshal(OctetsStream s)
        {
            // A ret of 0 is not written, so the reader gets 0 only from the object's own starting
            // value.
            if (ret != 0) {
                s.marshal1((1 << 2) + 0)  // 1,var,
                    .marshal(this.ret);  // var
            }
            if (newReadyState != 0) {
                // Tag (2 << 2) + 0 = 8 carries newReadyState.
                s.marshal1((2 << 2) + 0)  // 2,var,
                    .marshal(this.newReadyState);  // var
            }

            if (pIndex != 0) {
                s.marshal1((62 << 2) + 0)
                    .marshal(pIndex);
            }
            return s.marshal1(0);
        }

        public OctetsStream unmarshal(OctetsStream s)
        {
            // init() clears nothing here. Fields absent from the stream keep whatever value this
            // object already held, so a reused instance should be at zero before decoding.
            init();
            for (;;) {
                int tag = s.unmarshalUInt1();
                int type = tag & 3;  // type = tag % 4
                // A tag of 8 gives 8 >> 2 = 2, selecting newReadyState, and 8 & 3 = 0 as the wire
                // type.
                switch (tag >> 2) {
                    case 0:
                        return s;
                    case 1:
                        this.ret = s.unmarshalInt(type);  // var
                        break;
                    case 2:
                        this.newReadyState = s.unmarshalInt(type);  // var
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
