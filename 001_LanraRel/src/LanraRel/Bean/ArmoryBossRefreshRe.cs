/*
 * Carries a result code and pIndex, encoded as optional tagged fields with a zero byte as
 * terminator.
 */
using System;
using System.Xml.Serialization;

using LanraRel;

namespace LanraRel.Bean
{
    public class ArmoryBossRefreshRe : IBean
    {
        public const int BEAN_TYPE = 702;
        public int pIndex = default(int);
        
        public int ret = default(int);
        
        public ArmoryBossRefreshRe(int ret)
        {
            this.ret = ret;
        }
        
        public ArmoryBossRefreshRe() {}
        public void reset()
        {
            this.ret = default(int);
        }
        /// <summary>
        /// Copies ret only; pIndex keeps its current value.
        /// </summary>
        public void assign(ref ArmoryBossRefreshRe b)
        {
            this.ret = b.ret;
        }

        public int Type( ) { return BEAN_TYPE; }
        public int reType( ) { return 0; }
        public int initSize( ) { return 64; }
        public int getPIndex( ) { return pIndex; }
        public void setPIndex( int pIndex ) { this.pIndex = pIndex; }
        public int maxSize( ) { return 256; }
        public void init(){}
        public static ArmoryBossRefreshRe create(){ return new ArmoryBossRefreshRe(); }

        public OctetsStream marshal(OctetsStream s)
        {
            // Tag 4 is field 1 with wire type 0. A ret of 0 is omitted and reads back as whatever
            // ret already held, which is 0 on a fresh instance.
            if (this.ret != default(int)) { s.marshal1(4).marshal(this.ret); }
            if (this.pIndex != default(int)) { s.marshal1(248).marshal(this.pIndex); }
            return s.marshal1(0);
        }
        
        public OctetsStream unmarshal(OctetsStream s)
        {
            // init is empty, so this call does not clear ret.
            this.init();
            for (;;)
            {
                // The tag splits into the field number (tag >> 2) and the wire type (tag & 3). The
                // wire type tells the reader how to decode or skip the value.
                int tag = s.unmarshalUInt1();
                int wt = tag & 3;
                switch(tag >> 2)
                {
                case 0:
                    return s;
                case 1:
                    this.ret = s.unmarshalInt(wt);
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
