/*
 * Carries no payload of its own beyond pIndex. Its encoding holds at most the pIndex field,
 * followed by the zero end byte.
 */
using System;
using System.Xml.Serialization;

using LanraRel;

namespace LanraRel.Bean
{
    public class ArenaRefreshChallengers : IBean
    {
        public const int BEAN_TYPE = 397;
        public int pIndex = default(int);
        
        public ArenaRefreshChallengers() {}
        public void reset(){}
        public void assign(ref ArenaRefreshChallengers b){}
        public int Type( ) { return BEAN_TYPE; }
        public int reType( ) { return 0; }
        public int initSize( ) { return 64; }
        public int getPIndex( ) { return pIndex; }
        public void setPIndex( int pIndex ) { this.pIndex = pIndex; }
        public int maxSize( ) { return 1024; }
        public void init(){}
        public static ArenaRefreshChallengers create(){ return new ArenaRefreshChallengers(); }

        public OctetsStream marshal(OctetsStream s)
        {
            // Tag 248 is field 62 (248 >> 2) with wire type 0 (248 & 3). pIndex is written only
            // when nonzero, so a zero pIndex yields just the single terminating zero byte.
            if (this.pIndex != default(int)) { s.marshal1(248).marshal(this.pIndex); }
            return s.marshal1(0);
        }
        
        public OctetsStream unmarshal(OctetsStream s)
        {
            this.init();
            for (;;)
            {
                // Each tag byte holds the field number in its upper bits and the wire type in its
                // low two bits. Field 0 ends the record, and any other unknown field is skipped by
                // its wire type.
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
