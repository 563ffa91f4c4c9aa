/*
 * Holds a room-matching reply (a result code, a nested EnterRoomRe, a master flag and a room id)
 * and converts it to and from an OctetsStream as tagged fields. marshal writes each nonzero field
 * as a tag byte, then its value, and ends with a 0 byte. The tag holds the field number in its
 * upper bits and the wire type in its low two bits. unmarshal calls init() first, reads tags until
 * that 0 and dispatches on the field number. reset() and assign() work on the existing nested
 * instance.
 */
using System;

using LanraRel;
using LanraRel.Bean;

namespace LanraRel.Bean
{
    public class RoomMatchingRe : IBean
    {
        public const int BEAN_TYPE = 120063;
        /// <summary>
        /// Sent as field 62 only when nonzero. reset() and assign() leave it as it is.
        /// </summary>
        public int pIndex;
        public int ret;  // var, 匹配结果 0 成功 1 失败
        public EnterRoomRe enterRoomRe;  // var, 匹配成功 下发进入房间信息
        public int isMaster;  // var, 
        public long roomId;  // var, 

        /// <summary>
        /// The enterRoomRe argument is stored as given. When it is null a fresh empty EnterRoomRe
        /// is created instead.
        /// </summary>
        public RoomMatchingRe(int ret, EnterRoomRe enterRoomRe, int isMaster, long roomId)
        {
            this.ret = ret;
            this.enterRoomRe = enterRoomRe ?? EnterRoomRe.create();
            this.isMaster = isMaster;
            this.roomId = roomId;
        }

        public RoomMatchingRe()
        {
            enterRoomRe = EnterRoomRe.create();
        }

        public void reset()
        {
            this.ret = 0;
            this.enterRoomRe.reset();
            this.isMaster = 0;
            this.roomId = 0L;
        }

        public void assign(ref RoomMatchingRe b)
        {
            this.ret = b.ret;
            // Copies into this bean's own nested instance through its assign instead of taking b's
            // reference, so the two beans do not share one enterRoomRe.
            this.enterRoomRe.assign(ref b.enterRoomRe);
            this.isMaster = b.isMaster;
            this.roomId = b.roomId;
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
            return 20480;  // MAXSIZE
        }

        public void init()
        {
            this.enterRoomRe = EnterRoomRe.create();
        }

        public static RoomMatchingRe create()
        {
            RoomMatchingRe r = new RoomMatchingRe();
            return r;
        }

        public OctetsStream marshal(OctetsStream s)
        {
            if (ret != 0) {
                s.marshal1((1 << 2) + 0)  // 1,var,
                    .marshal(this.ret);  // var
            }
            // Size before the nested field's tag, kept so the field can be cut back out if it
            // comes out empty.
            int totalBeanSize = s.size();  // var, 匹配成功 下发进入房间信息
            // Tag (2 << 2) + 2 = 10 means field 2 with wire type 2, and unmarshal passes that type
            // on to unmarshalBean.
            this.enterRoomRe.marshal(s.marshal1((2 << 2) + 2));  // var, 匹配成功 下发进入房间信息
            // Fewer than 3 new bytes means only the tag and a bare closing byte were written, as a
            // flat bean like RoomTimeOut writes with every field zero (1 + 1 = 2 bytes). The
            // stream is then resized back and field 2 is omitted, so a reader keeps the empty
            // instance from init().
            if (s.size() - totalBeanSize < 3) {
                s.resize(totalBeanSize);
            }
            if (isMaster != 0) {
                s.marshal1((3 << 2) + 0)  // 3,var,
                    .marshal(this.isMaster);  // var
            }
            if (roomId != 0L) {
                s.marshal1((4 << 2) + 0)  // 4,var,
                    .marshal(this.roomId);  // var
            }

            if (pIndex != 0) {
                s.marshal1((62 << 2) + 0)
                    .marshal(pIndex);
            }
            return s.marshal1(0);
        }

        public OctetsStream unmarshal(OctetsStream s)
        {
            // init() replaces only enterRoomRe. ret, isMaster and roomId are not cleared, and
            // marshal omits zero values, so a reused object keeps its old value for any field the
            // stream leaves out.
            init();
            for (;;) {
                int tag = s.unmarshalUInt1();
                int type = tag & 3;  // type = tag % 4
                // Field 4 arrives as tag 16: 16 >> 2 = 4 selects roomId and 16 & 3 = 0 is its wire
                // type. Tag 0 is the closing byte marshal writes last.
                switch (tag >> 2) {
                    case 0:
                        return s;
                    case 1:
                        this.ret = s.unmarshalInt(type);  // var
                        break;
                    case 2:
                        s.unmarshalBean(this.enterRoomRe, type);  // var
                        break;
                    case 3:
                        this.isMaster = s.unmarshalInt(type);  // var
                        break;
                    case 4:
                        this.roomId = s.unmarshalLong(type);  // var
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
