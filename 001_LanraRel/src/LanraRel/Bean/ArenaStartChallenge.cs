/*
 * Carries a rival id and rank and converts them to and from an OctetsStream. Each nonzero field is
 * written as a one-byte tag followed by its value, and the record closes with a zero byte.
 */
using System;
using System.Xml.Serialization;

using LanraRel;

namespace LanraRel.Bean
{
    public class ArenaStartChallenge : IBean
    {
        public const int BEAN_TYPE = 399;
        public int pIndex = default(int);
        
        public long rivalRid = default(long);
        public int rivalRank = default(int);
        
        public ArenaStartChallenge(long rivalRid, int rivalRank)
        {
            this.rivalRid = rivalRid;
            this.rivalRank = rivalRank;
        }
        
        public ArenaStartChallenge() {}
        /// <summary>
        /// Clears the two rival fields but not pIndex.
        /// </summary>
        public void reset()
        {
            this.rivalRid = default(long);
            this.rivalRank = default(int);
        }
        public void assign(ref ArenaStartChallenge b)
        {
            this.rivalRid = b.rivalRid;
            this.rivalRank = b.rivalRank;
        }

        public int Type( ) { return BEAN_TYPE; }
        public int reType( ) { return 0; }
        public int initSize( ) { return 64; }
        public int getPIndex( ) { return pIndex; }
        public void setPIndex( int pIndex ) { this.pIndex = pIndex; }
        public int maxSize( ) { return 1024; }
        public void init(){}
        public static ArenaStartChallenge create(){ return new ArenaStartChallenge(); }

        public OctetsStream marshal(OctetsStream s)
        {
            // Tags 4 and 8 are fields 1 and 2 (tag >> 2) with wire type 0, matching cases 1 and 2
            // in unmarshal.
            if (this.rivalRid != default(long)) { s.marshal1(4).marshal(this.rivalRid); }
            if (this.rivalRank != default(int)) { s.marshal1(8).marshal(this.rivalRank); }
            if (this.pIndex != default(int)) { s.marshal1(248).marshal(this.pIndex); }
            return s.marshal1(0);
        }
        
        public OctetsStream unmarshal(OctetsStream s)
        {
            // init does nothing here, so fields missing from the stream keep their previous
            // values. Decode into a new or reset instance to get zeros.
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
                    this.rivalRid = s.unmarshalLong(wt);
                    break;
                case 2:
                    this.rivalRank = s.unmarshalInt(wt);
                    break;
                case 62:
                    this.pIndex = s.unmarshalInt(wt);
                    break;
                default:
                    // Unknown field numbers are skipped by their wire type, so records carrying
                    // extra fields still decode.
                    s.unmarshalSkipVar(wt);
                    break;          
                }
            }
        }
    }
}
