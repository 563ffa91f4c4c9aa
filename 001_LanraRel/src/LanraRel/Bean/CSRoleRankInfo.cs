/*
 * Holds a rank entry: rid, server id, a nested RoleInfo, a long count and a title id. It is read
 * from and written to an OctetsStream as tagged fields ending in a zero byte. Zero numbers are
 * left out. The RoleInfo is written under id 3 with wire type 2 and removed again when it adds
 * fewer than three bytes, key included.
 */
using System;
namespace LanraRel.Bean
{
    public class CSRoleRankInfo : IBean
    {

        public new const int BEAN_TYPE = 3320;
        public int pIndex=0;
        public long rid = 0L;
        public int serverId = 0;
        public RoleInfo roleInfo = null;
        public long count = 0L;
        public int titleId = 0;
        /// <summary>
        /// The roleInfo argument is stored; null gives an empty RoleInfo.
        /// </summary>
        public CSRoleRankInfo(long rid,int serverId,RoleInfo roleInfo,long count,int titleId){
            this.rid=rid;
            this.serverId=serverId;
            this.roleInfo=roleInfo??RoleInfo.create();
            this.count=count;
            this.titleId=titleId;
        }
        public CSRoleRankInfo(){
            this.roleInfo=RoleInfo.create();
        }
        /// <summary>
        /// roleInfo is reset in place and pIndex is not touched.
        /// </summary>
        public void reset(){
            rid=0;
            serverId=0;
            roleInfo.reset();
            count=0;
            titleId=0;
        }

        /// <summary>
        /// RoleInfo values are copied into this object's own instance through RoleInfo.assign.
        /// pIndex is not copied.
        /// </summary>
        public void assign(ref CSRoleRankInfo b){
            rid = b.rid;
            serverId = b.serverId;
            roleInfo.assign(ref b.roleInfo);
            count = b.count;
            titleId = b.titleId;
        }


        public int Type() {
            return BEAN_TYPE;
        }
        public int reType() {
            return 0;
        }
        public int initSize() {
            return 1 << 6;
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
            return 1 << 8;
        }

        public void init () {
            roleInfo=RoleInfo.create();
        }

        public static CSRoleRankInfo create () {
            CSRoleRankInfo b = new CSRoleRankInfo();
            return b;
        }

        public OctetsStream marshal (OctetsStream s) {
            if (rid != 0L) {
                s.marshal1(1 << 2).marshal(rid);
            }
            if (serverId != 0) {
                s.marshal1(2 << 2).marshal(serverId);
            }
            {int _b = s.size();roleInfo.marshal(s.marshal1(3 << 2 | 0x0002));if(s.size() - _b < 3) s.resize(_b);}
            // The block just above writes key 14 (3 << 2 | 2) and the RoleInfo. It then resizes
            // back to the saved size when fewer than 3 bytes were added; for example, the key plus
            // a lone terminator is only 2.
            if (count != 0L) {
                s.marshal1(4 << 2).marshal(count);
            }
            if (titleId != 0) {
                s.marshal1(5 << 2).marshal(titleId);
            }
            if (pIndex != 0) {
                s.marshal1(62 << 2).marshal(pIndex);
            }
            return s.marshal1(0);
        }

        public OctetsStream unmarshal (OctetsStream s) {
            // init replaces roleInfo with a fresh one before reading. Numeric fields are not
            // cleared, so any that are absent keep their old values.
            init();
            while (true) {
                int key = s.unmarshalUInt1();
                int type = key & 3;
                switch (key >> 2) {
                    case 0:
                        return s;
                    case 1:
                        rid = s.unmarshalLong(type);
                        break;
                    case 2:
                        serverId = s.unmarshalInt(type);
                        break;
                    case 3:
                        // Reads into the roleInfo that init just created.
                        s.unmarshalBean(roleInfo,type);
                        break;
                    case 4:
                        count = s.unmarshalLong(type);
                        break;
                    case 5:
                        titleId = s.unmarshalInt(type);
                        break;
                    case 62:
                        pIndex = s.unmarshalInt(type);
                        break;
                    default:
                        s.unmarshalSkipVar(type);
                        break;
                }
            }
        }
    }
}
