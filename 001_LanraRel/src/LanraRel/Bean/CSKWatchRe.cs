/*
 * Holds a reply that carries a result code, round and group ids, and three lists of attacks, CSRid
 * entries and ints, and converts it to and from an OctetsStream as tagged fields. marshal writes
 * each field behind a key byte that holds the field id shifted left two bits, with a two-bit wire
 * type in the low bits. It leaves out zero scalars and empty lists, and it ends with a zero byte.
 * unmarshal reads keys until that zero byte and skips ids it does not handle. Each list goes out
 * as a two-byte header, then an element count, then the elements, and is read back only when the
 * header has that shape.
 */
using System;
using System.Collections;
using System.Collections.Generic;
namespace LanraRel.Bean
{
    public class CSKWatchRe : IBean
    {

        public new const int BEAN_TYPE = 3407;
        /// <summary>
        /// pIndex travels as field 62, with key 62 &lt;&lt; 2 = 248. Like every scalar here, it is
        /// left out of the stream while it is zero.
        /// </summary>
        public int pIndex=0;
        public int ret = 0;
        public int roundId = 0;
        public int groupId = 0;
        public List<CSAttack> attacks = null;
        public List<CSRid> csRids = null;
        public List<int> scores = null;
        /// <summary>
        /// Each list is a new List filled from its argument, so later changes to the caller's
        /// collection do not show here. A null argument gives an empty list.
        /// </summary>
        public CSKWatchRe(int ret,int roundId,int groupId,ICollection<CSAttack> attacks,ICollection<CSRid> csRids,ICollection<int> scores){
            this.ret=ret;
            this.roundId=roundId;
            this.groupId=groupId;
            this.attacks=new List<CSAttack>();
            if(attacks!=null) this.attacks.AddRange(attacks);
            this.csRids=new List<CSRid>();
            if(csRids!=null) this.csRids.AddRange(csRids);
            this.scores=new List<int>();
            if(scores!=null) this.scores.AddRange(scores);
        }
        public CSKWatchRe(){
            this.attacks=new List<CSAttack>();
            this.csRids=new List<CSRid>();
            this.scores=new List<int>();
        }
        /// <summary>
        /// The same list objects are kept and emptied rather than replaced. pIndex is not reset.
        /// </summary>
        public void reset(){
            ret=0;
            roundId=0;
            groupId=0;
            attacks.Clear();
            csRids.Clear();
            scores.Clear();
        }

        /// <summary>
        /// Scalars are copied and this object's own lists are refilled from b's lists, so the two
        /// objects never share a list instance. pIndex is not copied.
        /// </summary>
        public void assign(ref CSKWatchRe b){
            ret = b.ret;
            roundId = b.roundId;
            groupId = b.groupId;
            attacks.Clear();
            if(b.attacks!=null) attacks.AddRange(b.attacks);
            csRids.Clear();
            if(b.csRids!=null) csRids.AddRange(b.csRids);
            scores.Clear();
            if(b.scores!=null) scores.AddRange(b.scores);
        }


        public int Type() {
            return BEAN_TYPE;
        }
        public int reType() {
            return 0;
        }
        public int initSize() {
            return 1 << 6;
        }
        public int getPIndex()
        {
            return pIndex;
        }

        public void setPIndex(int pIndex)
        {
            this.pIndex = pIndex;
        }

        public int maxSize()
        {
            return 1 << 8;
        }

        /// <summary>
        /// Swaps in new empty lists instead of clearing the old ones. unmarshal calls this first.
        /// </summary>
        public void init () {
            attacks=new List<CSAttack>();
            csRids=new List<CSRid>();
            scores=new List<int>();
        }

        public static CSKWatchRe create () {
            CSKWatchRe b = new CSKWatchRe();
            return b;
        }

        public OctetsStream marshal (OctetsStream s) {
            if (ret != 0) {
                s.marshal1(1 << 2).marshal(ret);
            }
            if (roundId != 0) {
                s.marshal1(2 << 2).marshal(roundId);
            }
            if (groupId != 0) {
                s.marshal1(3 << 2).marshal(groupId);
            }
            // Header example for attacks: (5 << 2 | 3) is 23, and 23 << 8 | 2 is 5890. The reader
            // takes the high byte 23 as the key (id 5, type 3) and the low byte 2 as the element
            // type, then reads the count.
            if(attacks != null && attacks.Count > 0){
                s.marshal2((5 << 2 | 3) << 8 | 2).marshalUInt(attacks.Count);
                for(int _i=0;_i<attacks.Count;_i++){
                     s.marshal(attacks[_i]);
                }
            }
            if(csRids != null && csRids.Count > 0){
                s.marshal2((6 << 2 | 3) << 8 | 2).marshalUInt(csRids.Count);
                for(int _i=0;_i<csRids.Count;_i++){
                     s.marshal(csRids[_i]);
                }
            }
            if(scores != null && scores.Count > 0){
                // Here the low byte is 0, so elements are ints, which unmarshal reads back with
                // unmarshalIntKV.
                s.marshal2((7 << 2 | 3) << 8).marshalUInt(scores.Count);
                for(int _i=0;_i<scores.Count;_i++){
                     s.marshal(scores[_i]);
                }
            }
            if (pIndex != 0) {
                s.marshal1(62 << 2).marshal(pIndex);
            }
            // The zero byte closes the bean, and unmarshal stops when it reads key 0.
            return s.marshal1(0);
        }

        public OctetsStream unmarshal (OctetsStream s) {
            // Scalars are not cleared here, so a field missing from the stream keeps whatever
            // value the object already held.
            init();
            while (true) {
                // key >> 2 gives the field id and key & 3 the wire type. For example, key 8 is id
                // 2 (roundId) with type 0.
                int key = s.unmarshalUInt1();
                int type = key & 3;
                switch (key >> 2) {
                    case 0:
                        return s;
                    case 1:
                        ret = s.unmarshalInt(type);
                        break;
                    case 2:
                        roundId = s.unmarshalInt(type);
                        break;
                    case 3:
                        groupId = s.unmarshalInt(type);
                        break;
                    case 5:
                        attacks.Clear();
                        // A list field must arrive with type 3. Any other type is skipped as an
                        // unknown value and the list stays empty.
                        if(type != 3) s.unmarshalSkipVar(type);
                        else{
                            type = s.unmarshalUInt1();
                            // A sub-type byte with any bit above the low three set is not read as
                            // a plain list and is skipped whole.
                            if((type >> 3) != 0) s.unmarshalSkipVarSub(type);
                            else{
                                type &= 7;
                                int n=s.unmarshalUInt();
                                // At most 65536 slots are reserved up front. With n = 10 it
                                // reserves 10; with n = 100000 it reserves 65536, and the list
                                // grows while the remaining elements are read.
                                attacks.Capacity = n < (1 << 16) ? n : (1 << 16);
                                for(;n>0;n--) attacks.Add(s.unmarshalBeanKV(CSAttack.create(),type));
                            }
                        }
                        break;
                    case 6:
                        csRids.Clear();
                        if(type != 3) s.unmarshalSkipVar(type);
                        else{
                            type = s.unmarshalUInt1();
                            if((type >> 3) != 0) s.unmarshalSkipVarSub(type);
                            else{
                                type &= 7;
                                int n=s.unmarshalUInt();
                                csRids.Capacity = n < (1 << 16) ? n : (1 << 16);
                                for(;n>0;n--) csRids.Add(s.unmarshalBeanKV(CSRid.create(),type));
                            }
                        }
                        break;
                    case 7:
                        scores.Clear();
                        if(type != 3) s.unmarshalSkipVar(type);
                        else{
                            type = s.unmarshalUInt1();
                            if((type >> 3) != 0) s.unmarshalSkipVarSub(type);
                            else{
                                type &= 7;
                                int n=s.unmarshalUInt();
                                scores.Capacity = n < (1 << 16) ? n : (1 << 16);
                                for(;n>0;n--) scores.Add(s.unmarshalIntKV(type));
                            }
                        }
                        break;
                    case 62:
                        pIndex = s.unmarshalInt(type);
                        break;
                    // Unhandled ids are skipped by their wire type so that parsing can continue.
                    // This includes id 4, which this bean does not use.
                    default:
                        s.unmarshalSkipVar(type);
                        break;
                }
            }
        }
    }
}
