/*
 * Encodes a result code, a nested GetOtherRoleAppearenceInfoRe and a mustFail value to an
 * OctetsStream, and decodes them back. The nested object is created by the parameterless
 * constructor and by init. reset, assign and marshal operate on it in place, so they need it
 * non-null. Zero scalar fields are omitted on write and read back as zero only on a fresh or reset
 * instance.
 */
using System;
using System.Xml.Serialization;

using LanraRel;

namespace LanraRel.Bean
{
    public class ArenaStartChallengeRe : IBean
    {
        public const int BEAN_TYPE = 400;
        public int pIndex = default(int);
        
        public int ret = default(int);
        public GetOtherRoleAppearenceInfoRe rivalAppeareance = default(GetOtherRoleAppearenceInfoRe);
        public int mustFail = default(int);
        
        /// <summary>
        /// Passing null for rivalAppeareance makes reset, assign and marshal throw, since each
        /// calls a method on it.
        /// </summary>
        public ArenaStartChallengeRe(int ret, GetOtherRoleAppearenceInfoRe rivalAppeareance, int mustFail)
        {
            this.ret = ret;
            // The rivalAppeareance argument is stored as given.
            this.rivalAppeareance = rivalAppeareance;
            this.mustFail = mustFail;
        }
        
        public ArenaStartChallengeRe() { this.rivalAppeareance = GetOtherRoleAppearenceInfoRe.create(); }
        public void reset()
        {
            this.ret = default(int);
            this.rivalAppeareance.reset();
            this.mustFail = default(int);
        }
        public void assign(ref ArenaStartChallengeRe b)
        {
            this.ret = b.ret;
            // Copies into the existing nested object through its assign rather than taking b's
            // reference. pIndex is left as it is.
            this.rivalAppeareance.assign(ref b.rivalAppeareance);
            this.mustFail = b.mustFail;
        }

        public int Type( ) { return BEAN_TYPE; }
        public int reType( ) { return 0; }
        public int initSize( ) { return 64; }
        public int getPIndex( ) { return pIndex; }
        public void setPIndex( int pIndex ) { this.pIndex = pIndex; }
        public int maxSize( ) { return 1024; }
        public void init(){ this.rivalAppeareance = GetOtherRoleAppearenceInfoRe.create(); }
        public static ArenaStartChallengeRe create(){ return new ArenaStartChallengeRe(); }

        public OctetsStream marshal(OctetsStream s)
        {
            if (this.ret != default(int)) { s.marshal1(4).marshal(this.ret); }
            // hi marks the size before tag 10 (field 2, wire type 2). If the nested object wrote
            // only its end byte, the tag plus terminator total 2 bytes, below 3, and resize
            // discards them so the field is left out.
            int hi = s.size();
            this.rivalAppeareance.marshal(s.marshal1(10));
            if (s.size() - hi < 3) s.resize(hi); // 需要确保记录总是非空
            if (this.mustFail != default(int)) { s.marshal1(12).marshal(this.mustFail); }
            if (this.pIndex != default(int)) { s.marshal1(248).marshal(this.pIndex); }
            return s.marshal1(0);
        }
        
        public OctetsStream unmarshal(OctetsStream s)
        {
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
                    this.ret = s.unmarshalInt(wt);
                    break;
                case 2:
                    s.unmarshalBean(this.rivalAppeareance, wt);
                    break;
                case 3:
                    this.mustFail = s.unmarshalInt(wt);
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
