/*
 * Carries four integers (posFromBag, armoryId, armoryLevel and posToArmory) and writes each to an
 * OctetsStream as a tagged field when nonzero. Unmarshal reads them back by field number, skipping
 * unknown fields until the zero end byte.
 */
using System;
using System.Xml.Serialization;

using LanraRel;

namespace LanraRel.Bean
{
    public class ArmoryPutOnItem : IBean
    {
        public const int BEAN_TYPE = 693;
        public int pIndex = default(int);
        
        public int posFromBag = default(int);
        public int armoryId = default(int);
        public int armoryLevel = default(int);
        public int posToArmory = default(int);
        
        public ArmoryPutOnItem(int posFromBag, int armoryId, int armoryLevel, int posToArmory)
        {
            this.posFromBag = posFromBag;
            this.armoryId = armoryId;
            this.armoryLevel = armoryLevel;
            this.posToArmory = posToArmory;
        }
        
        public ArmoryPutOnItem() {}
        /// <summary>
        /// Zeroes all four fields; pIndex is left alone.
        /// </summary>
        public void reset()
        {
            this.posFromBag = default(int);
            this.armoryId = default(int);
            this.armoryLevel = default(int);
            this.posToArmory = default(int);
        }
        public void assign(ref ArmoryPutOnItem b)
        {
            this.posFromBag = b.posFromBag;
            this.armoryId = b.armoryId;
            this.armoryLevel = b.armoryLevel;
            this.posToArmory = b.posToArmory;
        }

        public int Type( ) { return BEAN_TYPE; }
        public int reType( ) { return 0; }
        public int initSize( ) { return 64; }
        public int getPIndex( ) { return pIndex; }
        public void setPIndex( int pIndex ) { this.pIndex = pIndex; }
        public int maxSize( ) { return 256; }
        public void init(){}
        public static ArmoryPutOnItem create(){ return new ArmoryPutOnItem(); }

        public OctetsStream marshal(OctetsStream s)
        {
            // Tags 4, 8, 12 and 16 are fields 1 to 4 (tag >> 2) with wire type 0 (tag & 3),
            // matching cases 1 to 4 in unmarshal. A zero value is skipped, so position 0 cannot be
            // told apart from an absent field.
            if (this.posFromBag != default(int)) { s.marshal1(4).marshal(this.posFromBag); }
            if (this.armoryId != default(int)) { s.marshal1(8).marshal(this.armoryId); }
            if (this.armoryLevel != default(int)) { s.marshal1(12).marshal(this.armoryLevel); }
            if (this.posToArmory != default(int)) { s.marshal1(16).marshal(this.posToArmory); }
            if (this.pIndex != default(int)) { s.marshal1(248).marshal(this.pIndex); }
            return s.marshal1(0);
        }
        
        public OctetsStream unmarshal(OctetsStream s)
        {
            // init is empty, so fields absent from the stream keep prior values. Decode into a new
            // or reset instance.
            this.init();
            for (;;)
            {
                int tag = s.unmarshalUInt1();
                int wt = tag & 3;
                // Fields are matched by number, not by position, so they may arrive in any order.
                // A field repeated in the stream takes its last value.
                switch(tag >> 2)
                {
                case 0:
                    return s;
                case 1:
                    this.posFromBag = s.unmarshalInt(wt);
                    break;
                case 2:
                    this.armoryId = s.unmarshalInt(wt);
                    break;
                case 3:
                    this.armoryLevel = s.unmarshalInt(wt);
                    break;
                case 4:
                    this.posToArmory = s.unmarshalInt(wt);
                    break;
                case 62:
                    this.pIndex = s.unmarshalInt(wt);
                    break;
                default:
                    // Unknown field numbers are skipped by wire type.
                    s.unmarshalSkipVar(wt);
                    break;          
                }
            }
        }
    }
}
