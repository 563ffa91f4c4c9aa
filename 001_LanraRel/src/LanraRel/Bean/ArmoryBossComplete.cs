/*
 * Carries one success flag plus pIndex and converts them to and from an OctetsStream.
 */
using System;
using System.Xml.Serialization;

using LanraRel;

namespace LanraRel.Bean
{
    public class ArmoryBossComplete : IBean
    {
        public const int BEAN_TYPE = 703;
        public int pIndex = default(int);
        
        public bool isSuccess = default(bool);
        
        public ArmoryBossComplete(bool isSuccess)
        {
            this.isSuccess = isSuccess;
        }
        
        public ArmoryBossComplete() {}
        public void reset()
        {
            this.isSuccess = default(bool);
        }
        /// <summary>
        /// pIndex is not copied.
        /// </summary>
        public void assign(ref ArmoryBossComplete b)
        {
            this.isSuccess = b.isSuccess;
        }

        public int Type( ) { return BEAN_TYPE; }
        public int reType( ) { return 0; }
        public int initSize( ) { return 64; }
        public int getPIndex( ) { return pIndex; }
        public void setPIndex( int pIndex ) { this.pIndex = pIndex; }
        public int maxSize( ) { return 256; }
        public void init(){}
        public static ArmoryBossComplete create(){ return new ArmoryBossComplete(); }

        public OctetsStream marshal(OctetsStream s)
        {
            // Only true is written, as tag 4 followed by the byte 1. False produces nothing, so it
            // reads back as false on a fresh instance.
            if (this.isSuccess) { s.marshal1(4).marshal1(1); }
            if (this.pIndex != default(int)) { s.marshal1(248).marshal(this.pIndex); }
            return s.marshal1(0);
        }
        
        public OctetsStream unmarshal(OctetsStream s)
        {
            // init does not clear isSuccess, so decoding a record without field 1 into an instance
            // holding true leaves it true.
            this.init();
            for (;;)
            {
                // tag >> 2 gives the field and tag & 3 the wire type; field 0 ends the record.
                int tag = s.unmarshalUInt1();
                int wt = tag & 3;
                switch(tag >> 2)
                {
                case 0:
                    return s;
                case 1:
                    // Any nonzero integer decodes as true, not just 1.
                    this.isSuccess = s.unmarshalInt(wt) != 0;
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
