/*
 * Carries a single result code and pIndex, encoded as optional tagged fields closed by a zero
 * byte.
 */
using System;
using System.Xml.Serialization;

using LanraRel;

namespace LanraRel.Bean
{
    public class ArmoryActivateRe : IBean
    {
        public const int BEAN_TYPE = 698;
        public int pIndex = default(int);
        
        public int ret = default(int);
        
        public ArmoryActivateRe(int ret)
        {
            this.ret = ret;
        }
        
        public ArmoryActivateRe() {}
        public void reset()
        {
            this.ret = default(int);
        }
        /// <summary>
        /// Copies only ret; pIndex stays as it was.
        /// </summary>
        public void assign(ref ArmoryActivateRe b)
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
        public static ArmoryActivateRe create(){ return new ArmoryActivateRe(); }

        public OctetsStream marshal(OctetsStream s)
        {
            // A ret of 0 is not written, so a zero result and a missing field decode the same. A
            // nonzero ret yields tag byte 4 (field 1, wire type 0) followed by the value as
            // written by marshal.
            if (this.ret != default(int)) { s.marshal1(4).marshal(this.ret); }
            if (this.pIndex != default(int)) { s.marshal1(248).marshal(this.pIndex); }
            return s.marshal1(0);
        }
        
        public OctetsStream unmarshal(OctetsStream s)
        {
            // Because init leaves ret alone, ret keeps its old value when the stream has no field
            // 1.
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
                case 62:
                    this.pIndex = s.unmarshalInt(wt);
                    break;
                default:
                    // Field numbers other than 0, 1 and 62 are skipped by wire type.
                    s.unmarshalSkipVar(wt);
                    break;          
                }
            }
        }
    }
}
