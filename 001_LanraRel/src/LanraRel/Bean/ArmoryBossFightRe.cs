/*
 * Returns an armory id, level and boss id along with a nested Award, writing them as tagged fields
 * to an OctetsStream and reading them back. The Award instance is made by the parameterless
 * constructor and init, and reset, assign and marshal act on it in place. Fields at zero, or an
 * Award that encodes nothing, are left out of the stream.
 */
using System;
using System.Xml.Serialization;

using LanraRel;

namespace LanraRel.Bean
{
    public class ArmoryBossFightRe : IBean
    {
        public const int BEAN_TYPE = 700;
        public int pIndex = default(int);
        
        public int armoryId = default(int);
        public int armoryLevel = default(int);
        public int bossId = default(int);
        public Award award = default(Award);
        
        /// <summary>
        /// A null award would make reset, assign and marshal throw, because each calls into it.
        /// </summary>
        public ArmoryBossFightRe(int armoryId, int armoryLevel, int bossId, Award award)
        {
            this.armoryId = armoryId;
            this.armoryLevel = armoryLevel;
            this.bossId = bossId;
            // The award argument is stored as given.
            this.award = award;
        }
        
        public ArmoryBossFightRe() { this.award = Award.create(); }
        public void reset()
        {
            this.armoryId = default(int);
            this.armoryLevel = default(int);
            this.bossId = default(int);
            this.award.reset();
        }
        /// <summary>
        /// Scalars are copied, and the Award is filled through its assign instead of sharing b's
        /// instance. pIndex is untouched.
        /// </summary>
        public void assign(ref ArmoryBossFightRe b)
        {
            this.armoryId = b.armoryId;
            this.armoryLevel = b.armoryLevel;
            this.bossId = b.bossId;
            this.award.assign(ref b.award);
        }

        public int Type( ) { return BEAN_TYPE; }
        public int reType( ) { return 0; }
        public int initSize( ) { return 64; }
        public int getPIndex( ) { return pIndex; }
        public void setPIndex( int pIndex ) { this.pIndex = pIndex; }
        public int maxSize( ) { return 256; }
        public void init(){ this.award = Award.create(); }
        public static ArmoryBossFightRe create(){ return new ArmoryBossFightRe(); }

        public OctetsStream marshal(OctetsStream s)
        {
            if (this.armoryId != default(int)) { s.marshal1(4).marshal(this.armoryId); }
            if (this.armoryLevel != default(int)) { s.marshal1(8).marshal(this.armoryLevel); }
            if (this.bossId != default(int)) { s.marshal1(12).marshal(this.bossId); }
            // Tag 18 is field 4 (18 >> 2) with wire type 2 (18 & 3). When the Award writes only
            // its end byte, the stream grows by 2 bytes since hi, below the 3-byte threshold, and
            // resize removes them.
            int hi = s.size();
            this.award.marshal(s.marshal1(18));
            if (s.size() - hi < 3) s.resize(hi); // 需要确保记录总是非空
            if (this.pIndex != default(int)) { s.marshal1(248).marshal(this.pIndex); }
            return s.marshal1(0);
        }
        
        public OctetsStream unmarshal(OctetsStream s)
        {
            // init gives a fresh Award but leaves the three ints, which keep old values when their
            // fields are missing.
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
                    this.armoryId = s.unmarshalInt(wt);
                    break;
                case 2:
                    this.armoryLevel = s.unmarshalInt(wt);
                    break;
                case 3:
                    this.bossId = s.unmarshalInt(wt);
                    break;
                case 4:
                    // The Award is decoded into the instance that init just created.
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
