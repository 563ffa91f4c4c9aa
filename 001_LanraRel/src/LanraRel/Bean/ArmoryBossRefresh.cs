/*
 * Has no payload except pIndex. Its encoding is pIndex as field 62 when nonzero, then the zero end
 * byte.
 */
using System;
using System.Xml.Serialization;

using LanraRel;

namespace LanraRel.Bean
{
    public class ArmoryBossRefresh : IBean
    {
        public const int BEAN_TYPE = 701;
        public int pIndex = default(int);
        
        public ArmoryBossRefresh() {}
        public void reset(){}
        /// <summary>
        /// Nothing is copied: pIndex is the only field and it is not assigned.
        /// </summary>
        public void assign(ref ArmoryBossRefresh b){}
        public int Type( ) { return BEAN_TYPE; }
        public int reType( ) { return 0; }
        public int initSize( ) { return 64; }
        public int getPIndex( ) { return pIndex; }
        public void setPIndex( int pIndex ) { this.pIndex = pIndex; }
        public int maxSize( ) { return 256; }
        public void init(){}
        public static ArmoryBossRefresh create(){ return new ArmoryBossRefresh(); }

        public OctetsStream marshal(OctetsStream s)
        {
            // With pIndex 0, the whole record is the single byte 0.
            if (this.pIndex != default(int)) { s.marshal1(248).marshal(this.pIndex); }
            return s.marshal1(0);
        }
        
        public OctetsStream unmarshal(OctetsStream s)
        {
            this.init();
            for (;;)
            {
                // Every field number except 0 and 62 is skipped, so a record carrying more fields
                // still decodes to just pIndex.
                int tag = s.unmarshalUInt1();
                int wt = tag & 3;
                switch(tag >> 2)
                {
                case 0:
                    return s;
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
