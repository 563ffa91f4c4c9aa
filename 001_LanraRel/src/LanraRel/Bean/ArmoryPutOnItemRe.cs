/*
 * Carries one result code and pIndex, written to an OctetsStream as optional tagged fields ending
 * in a zero byte.
 */
using System;
using System.Xml.Serialization;

using LanraRel;

namespace LanraRel.Bean
{
    public class ArmoryPutOnItemRe : IBean
    {
        public const int BEAN_TYPE = 694;
        public int pIndex = default(int);
        
        public int ret = default(int);
        
        public ArmoryPutOnItemRe(int ret)
        {
            this.ret = ret;
        }
        
        public ArmoryPutOnItemRe() {}
        public void reset()
        {
            this.ret = default(int);
        }
        /// <summary>
        /// Only ret is copied; pIndex is not.
        /// </summary>
        public void assign(ref ArmoryPutOnItemRe b)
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
        public static ArmoryPutOnItemRe create(){ return new ArmoryPutOnItemRe(); }

        public OctetsStream marshal(OctetsStream s)
        {
            // ret is written only when nonzero, so ret 0 with pIndex 0 encodes as a single 0 byte.
            if (this.ret != default(int)) { s.marshal1(4).marshal(this.ret); }
            if (this.pIndex != default(int)) { s.marshal1(248).marshal(this.pIndex); }
            return s.marshal1(0);
        }
        
        public OctetsStream unmarshal(OctetsStream s)
        {
            // init does nothing, so ret keeps a previous value if field 1 is missing.
            this.init();
            for (;;)
            {
                // The low two bits are the wire type used to read or skip the value. The remaining
                // bits are the field number, with 0 meaning end of record.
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
