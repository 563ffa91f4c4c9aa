/*
 * Pairs an int gsId with a long rid and writes them to an OctetsStream as tagged fields: gsId as
 * id 1, rid as id 2 and pIndex as id 62. Each is left out while zero, and a zero terminator byte
 * follows. unmarshal loops over keys until it reads that terminator and skips any id it does not
 * handle.
 */
using System;
namespace LanraRel.Bean
{
    public class CSRid : IBean
    {

        public new const int BEAN_TYPE = 2147296290;
        public int pIndex=0;
        public int gsId = 0;
        public long rid = 0L;
        public CSRid(int gsId,long rid){
            this.gsId=gsId;
            this.rid=rid;
        }
        public CSRid(){
        }
        /// <summary>
        /// Clears gsId and rid but leaves pIndex as it is.
        /// </summary>
        public void reset(){
            gsId=0;
            rid=0;
        }

        public void assign(ref CSRid b){
            gsId = b.gsId;
            rid = b.rid;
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
        }

        public static CSRid create () {
            CSRid b = new CSRid();
            return b;
        }

        /// <summary>
        /// A CSRid whose fields are all zero marshals to the single terminator byte.
        /// </summary>
        public OctetsStream marshal (OctetsStream s) {
            if (gsId != 0) {
                s.marshal1(1 << 2).marshal(gsId);
            }
            if (rid != 0L) {
                s.marshal1(2 << 2).marshal(rid);
            }
            if (pIndex != 0) {
                s.marshal1(62 << 2).marshal(pIndex);
            }
            return s.marshal1(0);
        }

        public OctetsStream unmarshal (OctetsStream s) {
            // init sets nothing here, so a field absent from the stream keeps its previous value.
            init();
            while (true) {
                // rid is read with unmarshalLong and the int fields with unmarshalInt. Each read
                // takes the two-bit type from its key.
                int key = s.unmarshalUInt1();
                int type = key & 3;
                switch (key >> 2) {
                    case 0:
                        return s;
                    case 1:
                        gsId = s.unmarshalInt(type);
                        break;
                    case 2:
                        rid = s.unmarshalLong(type);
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
