/*
 * Encodes a result code and a nested Award to an OctetsStream and decodes them back. The Award is
 * created by the parameterless constructor and by init, and reset, assign and marshal act on that
 * instance in place.
 */
using System;
using System.Xml.Serialization;

using LanraRel;

namespace LanraRel.Bean
{
    public class ArmoryBossCompleteRe : IBean
    {
        public const int BEAN_TYPE = 704;
        public int pIndex = default(int);
        
        public int ret = default(int);
        public Award award = default(Award);
        
        /// <summary>
        /// reset, assign and marshal call methods on award, so passing null here makes them throw.
        /// </summary>
        public ArmoryBossCompleteRe(int ret, Award award)
        {
            this.ret = ret;
            // The award argument is stored as given.
            this.award = award;
        }
        
        public ArmoryBossCompleteRe() { this.award = Award.create(); }
        public void reset()
        {
            this.ret = default(int);
            this.award.reset();
        }
        public void assign(ref ArmoryBossCompleteRe b)
        {
            this.ret = b.ret;
            // Copies through Award.assign into this object's own Award. pIndex is not copied.
            this.award.assign(ref b.award);
        }

        public int Type( ) { return BEAN_TYPE; }
        public int reType( ) { return 0; }
        public int initSize( ) { return 64; }
        public int getPIndex( ) { return pIndex; }
        public void setPIndex( int pIndex ) { this.pIndex = pIndex; }
        public int maxSize( ) { return 256; }
        public void init(){ this.award = Award.create(); }
        public static ArmoryBossCompleteRe create(){ return new ArmoryBossCompleteRe(); }

        public OctetsStream marshal(OctetsStream s)
        {
            if (this.ret != default(int)) { s.marshal1(4).marshal(this.ret); }
            // Tag 10 is field 2 with wire type 2. An Award that writes only its end byte leaves 2
            // new bytes, fewer than 3, so resize drops the field. init then supplies an empty
            // Award when decoding.
            int hi = s.size();
            this.award.marshal(s.marshal1(10));
            if (s.size() - hi < 3) s.resize(hi); // 需要确保记录总是非空
            if (this.pIndex != default(int)) { s.marshal1(248).marshal(this.pIndex); }
            return s.marshal1(0);
        }
        
        public OctetsStream unmarshal(OctetsStream s)
        {
            // init replaces award but leaves ret, so ret keeps an earlier value if field 1 is
            // absent.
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
                    s.unmarshalBean(this.award, wt);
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
