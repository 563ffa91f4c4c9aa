/*
 * Packs an armory id and level into an OctetsStream as tagged fields and reads them back, skipping
 * any field number it does not know.
 */
using System;
using System.Xml.Serialization;

using LanraRel;

namespace LanraRel.Bean
{
    public class ArmoryActivate : IBean
    {
        public const int BEAN_TYPE = 697;
        public int pIndex = default(int);
        
        public int armoryId = default(int);
        public int armoryLevel = default(int);
        
        public ArmoryActivate(int armoryId, int armoryLevel)
        {
            this.armoryId = armoryId;
            this.armoryLevel = armoryLevel;
        }
        
        public ArmoryActivate() {}
        /// <summary>
        /// Zeroes the two armory fields; pIndex is kept.
        /// </summary>
        public void reset()
        {
            this.armoryId = default(int);
            this.armoryLevel = default(int);
        }
        public void assign(ref ArmoryActivate b)
        {
            this.armoryId = b.armoryId;
            this.armoryLevel = b.armoryLevel;
        }

        public int Type( ) { return BEAN_TYPE; }
        public int reType( ) { return 0; }
        public int initSize( ) { return 64; }
        public int getPIndex( ) { return pIndex; }
        public void setPIndex( int pIndex ) { this.pIndex = pIndex; }
        public int maxSize( ) { return 256; }
        public void init(){}
        public static ArmoryActivate create(){ return new ArmoryActivate(); }

        public OctetsStream marshal(OctetsStream s)
        {
            // A zero id or level is not written at all, so the decoder cannot tell a zero from an
            // absent field. With both fields and pIndex at zero, the bean encodes as the single
            // byte 0.
            if (this.armoryId != default(int)) { s.marshal1(4).marshal(this.armoryId); }
            if (this.armoryLevel != default(int)) { s.marshal1(8).marshal(this.armoryLevel); }
            if (this.pIndex != default(int)) { s.marshal1(248).marshal(this.pIndex); }
            return s.marshal1(0);
        }
        
        public OctetsStream unmarshal(OctetsStream s)
        {
            // init is empty, so previously held values survive for fields absent from the input.
            this.init();
            for (;;)
            {
                // The low two bits of the tag select the wire type passed to the reader, and tag
                // >> 2 picks the field: 4 gives field 1, 8 gives field 2, 248 gives field 62.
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
