/*
 * Encodes one ranking entry (a nested RoleInfo, an id, two counters and a title id) as tagged
 * fields on an OctetsStream, and decodes it back. The nested RoleInfo is created by the
 * parameterless constructor and by init, and reset, assign and marshal all work on that instance
 * in place. Scalar fields equal to zero are left out of the stream.
 */
using System;
using System.Xml.Serialization;

using LanraRel;

namespace LanraRel.Bean
{
    public class ArenaRoleRankInfo : IBean
    {
        public const int BEAN_TYPE = 404;
        public int pIndex = default(int);
        
        public RoleInfo rivalInfo = default(RoleInfo);
        public long rid = default(long);
        public int successNum = default(int);
        public int failNum = default(int);
        public int equipedTitleId = default(int);
        
        /// <summary>
        /// reset, assign and marshal call methods on rivalInfo, so a null argument makes them
        /// throw. Pass an instance, or use the parameterless constructor.
        /// </summary>
        public ArenaRoleRankInfo(RoleInfo rivalInfo, long rid, int successNum, int failNum, int equipedTitleId)
        {
            // The given rivalInfo is stored as passed.
            this.rivalInfo = rivalInfo;
            this.rid = rid;
            this.successNum = successNum;
            this.failNum = failNum;
            this.equipedTitleId = equipedTitleId;
        }
        
        public ArenaRoleRankInfo() { this.rivalInfo = RoleInfo.create(); }
        public void reset()
        {
            this.rivalInfo.reset();
            this.rid = default(long);
            this.successNum = default(int);
            this.failNum = default(int);
            this.equipedTitleId = default(int);
        }
        public void assign(ref ArenaRoleRankInfo b)
        {
            // Copies through RoleInfo.assign into this object's own instance instead of taking b's
            // reference. pIndex is not copied.
            this.rivalInfo.assign(ref b.rivalInfo);
            this.rid = b.rid;
            this.successNum = b.successNum;
            this.failNum = b.failNum;
            this.equipedTitleId = b.equipedTitleId;
        }

        public int Type( ) { return BEAN_TYPE; }
        public int reType( ) { return 0; }
        public int initSize( ) { return 64; }
        public int getPIndex( ) { return pIndex; }
        public void setPIndex( int pIndex ) { this.pIndex = pIndex; }
        public int maxSize( ) { return 1024; }
        public void init(){ this.rivalInfo = RoleInfo.create(); }
        public static ArenaRoleRankInfo create(){ return new ArenaRoleRankInfo(); }

        public OctetsStream marshal(OctetsStream s)
        {
            // Tag 6 is field 1 with wire type 2. An empty RoleInfo emits only that tag and its own
            // end byte, two bytes since hi, so resize rolls the stream back and the field is
            // omitted. Decoding then keeps the blank RoleInfo from init.
            int hi = s.size();
            this.rivalInfo.marshal(s.marshal1(6));
            if (s.size() - hi < 3) s.resize(hi); // 需要确保记录总是非空
            if (this.rid != default(long)) { s.marshal1(8).marshal(this.rid); }
            if (this.successNum != default(int)) { s.marshal1(12).marshal(this.successNum); }
            if (this.failNum != default(int)) { s.marshal1(16).marshal(this.failNum); }
            if (this.equipedTitleId != default(int)) { s.marshal1(20).marshal(this.equipedTitleId); }
            if (this.pIndex != default(int)) { s.marshal1(248).marshal(this.pIndex); }
            return s.marshal1(0);
        }
        
        public OctetsStream unmarshal(OctetsStream s)
        {
            // init only replaces rivalInfo. rid and the counters keep any earlier values when
            // their fields are absent, so decode into a new or reset instance.
            this.init();
            for (;;)
            {
                int tag = s.unmarshalUInt1();
                int wt = tag & 3;
                switch(tag >> 2)
                {
                case 0:
                    return s;
                case 1:
                    s.unmarshalBean(this.rivalInfo, wt);
                    break;
                case 2:
                    this.rid = s.unmarshalLong(wt);
                    break;
                case 3:
                    this.successNum = s.unmarshalInt(wt);
                    break;
                case 4:
                    this.failNum = s.unmarshalInt(wt);
                    break;
                case 5:
                    this.equipedTitleId = s.unmarshalInt(wt);
                    break;
                case 62:
                    this.pIndex = s.unmarshalInt(wt);
                    break;
                default:
                    s.unmarshalSkipVar(wt);
                    break;          
                }
            }
        }
    }
}
