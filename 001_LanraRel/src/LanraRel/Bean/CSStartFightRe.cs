/*
 * Replies to a fight start with a result code, a mustFail flag and the rival's appearance data,
 * converted to and from an OctetsStream as tagged fields closed by a zero byte. The appearance is
 * a nested bean written with wire type 2. It is dropped when it adds fewer than three bytes, key
 * byte included. unmarshal swaps in a fresh appearance bean through init and then reads keys until
 * it sees 0.
 */
using System;
namespace LanraRel.Bean
{
    public class CSStartFightRe : IBean
    {

        public new const int BEAN_TYPE = 3308;
        public int pIndex=0;
        public int ret = 0;
        public bool mustFail = false;
        public GetOtherRoleAppearenceInfoRe rivalAppeareance = null;
        /// <summary>
        /// The rivalAppeareance argument is stored as given.
        /// </summary>
        public CSStartFightRe(int ret,bool mustFail,GetOtherRoleAppearenceInfoRe rivalAppeareance){
            this.ret=ret;
            this.mustFail=mustFail;
            this.rivalAppeareance=rivalAppeareance;
        }
        /// <summary>
        /// The parameterless form creates an empty appearance bean, which reset and assign then
        /// work on in place.
        /// </summary>
        public CSStartFightRe(){
            this.rivalAppeareance=GetOtherRoleAppearenceInfoRe.create();
        }
        public void reset(){
            ret=0;
            mustFail=false;
            rivalAppeareance.reset();
        }

        /// <summary>
        /// b's appearance values are copied into this object's own instance through its assign.
        /// pIndex is left out.
        /// </summary>
        public void assign(ref CSStartFightRe b){
            ret = b.ret;
            mustFail = b.mustFail;
            rivalAppeareance.assign(ref b.rivalAppeareance);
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
            rivalAppeareance=GetOtherRoleAppearenceInfoRe.create();
        }

        public static CSStartFightRe create () {
            CSStartFightRe b = new CSStartFightRe();
            return b;
        }

        public OctetsStream marshal (OctetsStream s) {
            if (ret != 0) {
                s.marshal1(1 << 2).marshal(ret);
            }
            // mustFail is written only when true, as key 8 followed by a single byte 1.
            if (mustFail) {
                s.marshal1(2 << 2).marshal1(1);
            }
            {int _b = s.size();rivalAppeareance.marshal(s.marshal1(3 << 2 | 0x0002));if(s.size() - _b < 3) s.resize(_b);}
            // The block just above writes key 14 (3 << 2 | 2) with the appearance and cuts it back
            // when fewer than 3 bytes were added.
            if (pIndex != 0) {
                s.marshal1(62 << 2).marshal(pIndex);
            }
            return s.marshal1(0);
        }

        public OctetsStream unmarshal (OctetsStream s) {
            init();
            while (true) {
                int key = s.unmarshalUInt1();
                int type = key & 3;
                switch (key >> 2) {
                    case 0:
                        return s;
                    case 1:
                        ret = s.unmarshalInt(type);
                        break;
                    case 2:
                        // Any nonzero integer reads as true, which matches the byte 1 that marshal
                        // writes.
                        mustFail = s.unmarshalInt(type)==0?false:true;
                        break;
                    case 3:
                        s.unmarshalBean(rivalAppeareance,type);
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
