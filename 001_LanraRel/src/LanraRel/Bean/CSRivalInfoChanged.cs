/*
 * Carries a list of CSRid entries, round and group ids, a nested CSAttack and a list of ints, and
 * moves them through an OctetsStream as tagged fields closed by a zero byte. Lists are written
 * only when non-empty, as a two-byte header, a count and the elements. The CSAttack is written
 * with wire type 2 and cut back out when it adds fewer than three bytes. unmarshal starts from the
 * fresh lists and attack that init creates, then fills them field by field until it reads key 0.
 * It skips any id it does not handle.
 */
using System;
using System.Collections;
using System.Collections.Generic;
namespace LanraRel.Bean
{
    public class CSRivalInfoChanged : IBean
    {

        public new const int BEAN_TYPE = 3405;
        public int pIndex=0;
        public List<CSRid> csRids = null;
        public int roundId = 0;
        public int groupId = 0;
        public CSAttack attack = null;
        public List<int> scores = null;
        /// <summary>
        /// The attack argument is stored; null gives an empty CSAttack. The lists copy their
        /// inputs, and null gives an empty list.
        /// </summary>
        public CSRivalInfoChanged(ICollection<CSRid> csRids,int roundId,int groupId,CSAttack attack,ICollection<int> scores){
            this.csRids=new List<CSRid>();
            if(csRids!=null) this.csRids.AddRange(csRids);
            this.roundId=roundId;
            this.groupId=groupId;
            this.attack=attack??CSAttack.create();
            this.scores=new List<int>();
            if(scores!=null) this.scores.AddRange(scores);
        }
        public CSRivalInfoChanged(){
            this.csRids=new List<CSRid>();
            this.attack=CSAttack.create();
            this.scores=new List<int>();
        }
        /// <summary>
        /// Empties both lists and resets attack in place. pIndex stays as it is.
        /// </summary>
        public void reset(){
            csRids.Clear();
            roundId=0;
            groupId=0;
            attack.reset();
            scores.Clear();
        }

        /// <summary>
        /// The lists are refilled from b's lists, and attack takes b's values through
        /// CSAttack.assign. This object keeps its own list and attack instances, and pIndex is not
        /// copied.
        /// </summary>
        public void assign(ref CSRivalInfoChanged b){
            csRids.Clear();
            if(b.csRids!=null) csRids.AddRange(b.csRids);
            roundId = b.roundId;
            groupId = b.groupId;
            attack.assign(ref b.attack);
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

        public void init () {
            csRids=new List<CSRid>();
            attack=CSAttack.create();
            scores=new List<int>();
        }

        public static CSRivalInfoChanged create () {
            CSRivalInfoChanged b = new CSRivalInfoChanged();
            return b;
        }

        public OctetsStream marshal (OctetsStream s) {
            if(csRids != null && csRids.Count > 0){
                // Header for id 1 with bean elements: (1 << 2 | 3) is 7, and 7 << 8 | 2 is 1794.
                // The reader takes 7 as the key (id 1, type 3) and 2 as the element type.
                s.marshal2((1 << 2 | 3) << 8 | 2).marshalUInt(csRids.Count);
                for(int _i=0;_i<csRids.Count;_i++){
                     s.marshal(csRids[_i]);
                }
            }
            if (roundId != 0) {
                s.marshal1(2 << 2).marshal(roundId);
            }
            if (groupId != 0) {
                s.marshal1(3 << 2).marshal(groupId);
            }
            {int _b = s.size();attack.marshal(s.marshal1(5 << 2 | 0x0002));if(s.size() - _b < 3) s.resize(_b);}
            // Id 4 is unused. The block just above writes key 22 (5 << 2 | 2) with the attack and
            // removes it if it added fewer than 3 bytes. The scores header (6 << 2 | 3) << 8 is
            // 7936, whose low byte 0 marks int elements.
            if(scores != null && scores.Count > 0){
                s.marshal2((6 << 2 | 3) << 8).marshalUInt(scores.Count);
                for(int _i=0;_i<scores.Count;_i++){
                     s.marshal(scores[_i]);
                }
            }
            if (pIndex != 0) {
                s.marshal1(62 << 2).marshal(pIndex);
            }
            // The zero byte ends the bean, and it is the key unmarshal stops on.
            return s.marshal1(0);
        }

        public OctetsStream unmarshal (OctetsStream s) {
            // roundId and groupId are not cleared, so values missing from the stream stay as they
            // were.
            init();
            while (true) {
                int key = s.unmarshalUInt1();
                int type = key & 3;
                switch (key >> 2) {
                    case 0:
                        return s;
                    case 1:
                        csRids.Clear();
                        // Only type 3 starts a list. Any other type is skipped and csRids stays
                        // empty.
                        if(type != 3) s.unmarshalSkipVar(type);
                        else{
                            type = s.unmarshalUInt1();
                            // A sub-type byte above 7 is skipped whole with unmarshalSkipVarSub
                            // instead of being read as elements.
                            if((type >> 3) != 0) s.unmarshalSkipVarSub(type);
                            else{
                                type &= 7;
                                int n=s.unmarshalUInt();
                                // Capacity is capped at 65536. With n = 3 it reserves 3; with n =
                                // 70000 it reserves 65536 and grows while the remaining elements
                                // are read.
                                csRids.Capacity = n < (1 << 16) ? n : (1 << 16);
                                for(;n>0;n--) csRids.Add(s.unmarshalBeanKV(CSRid.create(),type));
                            }
                        }
                        break;
                    case 2:
                        roundId = s.unmarshalInt(type);
                        break;
                    case 3:
                        groupId = s.unmarshalInt(type);
                        break;
                    case 5:
                        // Reads into the CSAttack that init created, using the wire type from the
                        // key.
                        s.unmarshalBean(attack,type);
                        break;
                    case 6:
                        scores.Clear();
                        // As with csRids, a non-list type is skipped and scores stays empty.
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
                    default:
                        s.unmarshalSkipVar(type);
                        break;
                }
            }
        }
    }
}
