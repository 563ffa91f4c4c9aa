/*
 * Names the two sides of a fight, rid against rivalRid on server rivalGsId, and reads and writes
 * them on an OctetsStream as tagged fields. Keys are the field id shifted left two bits: 4, 8 and
 * 12, plus 248 for pIndex. Zero fields are not written, and a zero byte ends the bean.
 */
using System;
namespace LanraRel.Bean
{
    public class CSStartFight : IBean
    {

        public new const int BEAN_TYPE = 3307;
        public int pIndex=0;
        public long rid = 0L;
        public long rivalRid = 0L;
        public int rivalGsId = 0;
        public CSStartFight(long rid,long rivalRid,int rivalGsId){
            this.rid=rid;
            this.rivalRid=rivalRid;
            this.rivalGsId=rivalGsId;
        }
        public CSStartFight(){
        }
        /// <summary>
        /// Clears the three fight fields but leaves pIndex.
        /// </summary>
        public void reset(){
            rid=0;
            rivalRid=0;
            rivalGsId=0;
        }

        public void assign(ref CSStartFight b){
            rid = b.rid;
            rivalRid = b.rivalRid;
            rivalGsId = b.rivalGsId;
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
        /// Nothing to set up, because every field is a plain number.
        /// </summary>
        public void init () {
        }

        public static CSStartFight create () {
            CSStartFight b = new CSStartFight();
            return b;
        }

        public OctetsStream marshal (OctetsStream s) {
            if (rid != 0L) {
                s.marshal1(1 << 2).marshal(rid);
            }
            if (rivalRid != 0L) {
                s.marshal1(2 << 2).marshal(rivalRid);
            }
            if (rivalGsId != 0) {
                s.marshal1(3 << 2).marshal(rivalGsId);
            }
            if (pIndex != 0) {
                s.marshal1(62 << 2).marshal(pIndex);
            }
            return s.marshal1(0);
        }

        /// <summary>
        /// init clears nothing here, so a field not present in the stream keeps the value the
        /// object already held.
        /// </summary>
        public OctetsStream unmarshal (OctetsStream s) {
            init();
            while (true) {
                int key = s.unmarshalUInt1();
                int type = key & 3;
                // Any id other than 1, 2, 3 or 62 is skipped by its wire type.
                switch (key >> 2) {
                    case 0:
                        return s;
                    case 1:
                        rid = s.unmarshalLong(type);
                        break;
                    case 2:
                        rivalRid = s.unmarshalLong(type);
                        break;
                    case 3:
                        rivalGsId = s.unmarshalInt(type);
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
