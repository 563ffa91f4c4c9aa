/*
 * Holds one role's room entry (a server id, a nested GetOtherRoleAppearenceInfoRe and two layer
 * counts) and converts it to and from an OctetsStream as tagged fields closed by a 0 byte. marshal
 * writes only nonzero numbers and keeps the nested field only if it encodes to 3 bytes or more.
 * unmarshal calls init() first, which gives it a new nested instance to fill, while reset() and
 * assign() reuse the existing one.
 */
using System;

using LanraRel;
using LanraRel.Bean;

namespace LanraRel.Bean
{
    public class RoomRoleInfo : IBean
    {
        public const int BEAN_TYPE = 120048;
        /// <summary>
        /// Field 62, written only when nonzero. reset() and assign() do not touch it.
        /// </summary>
        public int pIndex;
        public int gsId;  // var, 战斗服ID
        public GetOtherRoleAppearenceInfoRe apprearanceInfo;  // var, 角色基础信息
        public int mapWorkMaxLayer;  // var, 角色地图合同信息 之前伐木层数
        public int teamFamLayer;  // var, 角色田 之前收获层数

        /// <summary>
        /// The apprearanceInfo argument is stored as given; a new empty instance is created only
        /// when it is null.
        /// </summary>
        public RoomRoleInfo(int gsId, GetOtherRoleAppearenceInfoRe apprearanceInfo, int mapWorkMaxLayer, int teamFamLayer)
        {
            this.gsId = gsId;
            this.apprearanceInfo = apprearanceInfo ?? GetOtherRoleAppearenceInfoRe.create();
            this.mapWorkMaxLayer = mapWorkMaxLayer;
            this.teamFamLayer = teamFamLayer;
        }

        public RoomRoleInfo()
        {
            apprearanceInfo = GetOtherRoleAppearenceInfoRe.create();
        }

        public void reset()
        {
            this.gsId = 0;
            this.apprearanceInfo.reset();
            this.mapWorkMaxLayer = 0;
            this.teamFamLayer = 0;
        }

        public void assign(ref RoomRoleInfo b)
        {
            this.gsId = b.gsId;
            // Delegates to the nested bean's assign on this bean's own instance instead of sharing
            // b's reference.
            this.apprearanceInfo.assign(ref b.apprearanceInfo);
            this.mapWorkMaxLayer = b.mapWorkMaxLayer;
            this.teamFamLayer = b.teamFamLayer;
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
            this.apprearanceInfo = GetOtherRoleAppearenceInfoRe.create();
        }

        public static RoomRoleInfo create()
        {
            RoomRoleInfo r = new RoomRoleInfo();
            return r;
        }

        public OctetsStream marshal(OctetsStream s)
        {
            if (gsId != 0) {
                s.marshal1((1 << 2) + 0)  // 1,var,
                    .marshal(this.gsId);  // var
            }
            // Size before the nested field's tag, kept so the field can be removed again if it
            // turns out empty.
            int totalBeanSize = s.size();  // var, 角色基础信息
            // Tag (2 << 2) + 2 = 10: field 2, wire type 2, the type unmarshalBean receives on
            // read.
            this.apprearanceInfo.marshal(s.marshal1((2 << 2) + 2));  // var, 角色基础信息
            // Under 3 added bytes means just the tag plus a lone closing byte (1 + 1 = 2), as
            // written by an empty flat bean, so the stream is cut back and field 2 is left out. A
            // reader then keeps the fresh instance from init().
            if (s.size() - totalBeanSize < 3) {
                s.resize(totalBeanSize);
            }
            if (mapWorkMaxLayer != 0) {
                s.marshal1((3 << 2) + 0)  // 3,var,
                    .marshal(this.mapWorkMaxLayer);  // var
            }
            if (teamFamLayer != 0) {
                s.marshal1((4 << 2) + 0)  // 4,var,
                    .marshal(this.teamFamLayer);  // var
            }

            if (pIndex != 0) {
                s.marshal1((62 << 2) + 0)
                    .marshal(pIndex);
            }
            return s.marshal1(0);
        }

        public OctetsStream unmarshal(OctetsStream s)
        {
            // Only apprearanceInfo is replaced here. gsId and the two layer counts are not
            // cleared, so on a reused object, fields the stream omits (zeros are omitted) keep
            // their earlier values.
            init();
            for (;;) {
                int tag = s.unmarshalUInt1();
                int type = tag & 3;  // type = tag % 4
                switch (tag >> 2) {
                    case 0:
                        return s;
                    case 1:
                        this.gsId = s.unmarshalInt(type);  // var
                        break;
                    case 2:
                        s.unmarshalBean(this.apprearanceInfo, type);  // var
                        break;
                    case 3:
                        this.mapWorkMaxLayer = s.unmarshalInt(type);  // var
                        break;
                    case 4:
                        this.teamFamLayer = s.unmarshalInt(type);  // var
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
