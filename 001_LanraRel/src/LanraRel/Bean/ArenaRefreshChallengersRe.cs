/*
 * Holds a list of ArenaChallengerfo entries plus pIndex and converts them to and from an
 * OctetsStream as tagged fields ending in a zero byte. The list is written as one field holding a
 * count and the encoded elements. On decode it is rebuilt from freshly created ArenaChallengerfo
 * instances.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

using LanraRel;

namespace LanraRel.Bean
{
    public class ArenaRefreshChallengersRe : IBean
    {
        public const int BEAN_TYPE = 398;
        public int pIndex = default(int);
        public List<ArenaChallengerfo> ranks = default(List<ArenaChallengerfo>);
        
        /// <summary>
        /// The list is always a new one, so later changes to the caller's collection do not affect
        /// it, but the elements are the same objects. A null collection gives an empty list.
        /// </summary>
        public ArenaRefreshChallengersRe(ICollection<ArenaChallengerfo> ranks)
        {
            this.ranks = new List<ArenaChallengerfo>();
            if (ranks != null) this.ranks.AddRange(ranks);
        }
        
        public ArenaRefreshChallengersRe() { this.ranks = new List<ArenaChallengerfo>(); }
        public void reset(){ this.ranks.Clear(); }
        /// <summary>
        /// Like the constructor, copies element references into this list rather than cloning them,
        /// and leaves pIndex unchanged.
        /// </summary>
        public void assign(ref ArenaRefreshChallengersRe b)
        {
            this.ranks.Clear();
            if (b.ranks != null) this.ranks.AddRange(b.ranks);
        }

        public int Type( ) { return BEAN_TYPE; }
        public int reType( ) { return 0; }
        public int initSize( ) { return 64; }
        public int getPIndex( ) { return pIndex; }
        public void setPIndex( int pIndex ) { this.pIndex = pIndex; }
        public int maxSize( ) { return 1024; }
        public void init(){ this.ranks = new List<ArenaChallengerfo>(); }
        public static ArenaRefreshChallengersRe create(){ return new ArenaRefreshChallengersRe(); }

        public OctetsStream marshal(OctetsStream s)
        {
            // An empty list writes nothing, and decoding then keeps the empty list made by init.
            if (this.ranks != default(List<ArenaChallengerfo>) && this.ranks.Count > 0)
            {
                // 1794 is 0x0702. The byte 0x07 gives field 1 (7 >> 2) with wire type 3 (7 & 3).
                // The byte 0x02 is the subtype byte that case 1 of unmarshal reads: its high bits
                // are zero and its low three bits give element type 2.
                s.marshal2(1794).marshalUInt(this.ranks.Count);
                for (int i = 0; i < this.ranks.Count; i++) s.marshal(this.ranks[i]);
            }
            if (this.pIndex != default(int)) { s.marshal1(248).marshal(this.pIndex); }
            return s.marshal1(0);
        }
        
        public OctetsStream unmarshal(OctetsStream s)
        {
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
                    // A wire type other than 3, or a subtype byte with any bit above the low three
                    // set, is skipped and leaves the list empty.
                    this.ranks.Clear();
                    if (wt != 3) s.unmarshalSkipVar(wt);
                    else
                    {
                        wt = s.unmarshalUInt1();
                        if (wt >> 3 != 0) s.unmarshalSkipVarSub(wt);
                        else
                        {
                            wt = wt & 7;
                            int sz = s.unmarshalUInt();
                            // Capacity is capped at 65536 so a large declared count does not
                            // preallocate that much. With sz = 100000 the capacity starts at
                            // 65536, and the list grows while all 100000 elements are read.
                            for (this.ranks.Capacity = sz < 65536 ? sz : 65536; sz > 0; --sz)
                            this.ranks.Add(s.unmarshalBeanKV(ArenaChallengerfo.create(), wt));
                        } 
                    }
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
