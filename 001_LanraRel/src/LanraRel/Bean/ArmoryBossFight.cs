/*
 * Packs an armory id, armory level and boss id into an OctetsStream as tagged fields and decodes
 * them back. Each field equal to zero is left out, and unknown fields are skipped on read.
 */
using System;
using System.Xml.Serialization;

using LanraRel;

namespace LanraRel.Bean
{
    public class ArmoryBossFight : IBean
    {
        public const int BEAN_TYPE = 699;
        public int pIndex = default(int);
        
        public int armoryId = default(int);
        public int armoryLevel = default(int);
        public int bossId = default(int);
        
        public ArmoryBossFight(int armoryId, int armoryLevel, int bossId)
        {
            this.armoryId = armoryId;
            this.armoryLevel = armoryLevel;
            this.bossId = bossId;
        }
        
        public ArmoryBossFight() {}
        /// <summary>
        /// Zeroes the three fields but keeps pIndex.
        /// </summary>
        public void reset()
        {
            this.armoryId = default(int);
            this.armoryLevel = default(int);
            this.bossId = default(int);
        }
        public void assign(ref ArmoryBossFight b)
        {
            this.armoryId = b.armoryId;
            this.armoryLevel = b.armoryLevel;
            this.bossId = b.bossId;
        }

        public int Type( ) { return BEAN_TYPE; }
        public int reType( ) { return 0; }
        public int initSize( ) { return 64; }
        public int getPIndex( ) { return pIndex; }
        public void setPIndex( int pIndex ) { this.pIndex = pIndex; }
        public int maxSize( ) { return 256; }
        public void init(){}
        public static ArmoryBossFight create(){ return new ArmoryBossFight(); }

        public OctetsStream marshal(OctetsStream s)
        {
            // Tags 4, 8 and 12 are fields 1, 2 and 3 with wire type 0. For example, bossId 7 with
            // the other two at zero writes tag 12, then 7 as encoded by marshal, then the closing
            // 0.
            if (this.armoryId != default(int)) { s.marshal1(4).marshal(this.armoryId); }
            if (this.armoryLevel != default(int)) { s.marshal1(8).marshal(this.armoryLevel); }
            if (this.bossId != default(int)) { s.marshal1(12).marshal(this.bossId); }
            if (this.pIndex != default(int)) { s.marshal1(248).marshal(this.pIndex); }
            return s.marshal1(0);
        }
        
        public OctetsStream unmarshal(OctetsStream s)
        {
            // init is empty, so reuse an instance only after reset, or old values survive for
            // missing fields.
            this.init();
            for (;;)
            {
                int tag = s.unmarshalUInt1();
                int wt = tag & 3;
                switch(tag >> 2)
                {
                // Field 0 is the terminator that marshal writes last, so the loop stops where this
                // record's encoding ends.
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
                case 62:
                    this.pIndex = s.unmarshalInt(wt);
                    break;
                // Unknown fields are skipped using the wire type from the low two bits.
                default:
                    s.unmarshalSkipVar(wt);
                    break;          
                }
            }
        }
    }
}
