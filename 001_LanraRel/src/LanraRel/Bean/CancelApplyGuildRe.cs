/*
 * Carries an int result code and a long guildId, marshalled as tagged fields under keys 4 and 8,
 * with pIndex under 248. Each is written only when nonzero, then a zero byte. unmarshal reads them
 * back until key 0 and skips ids it does not handle.
 */
using System;
namespace LanraRel.Bean
{
    public class CancelApplyGuildRe : IBean
    {

        public new const int BEAN_TYPE = 264;
        public int pIndex=0;
        public int ret = 0;
        public long guildId = 0L;
        public CancelApplyGuildRe(int ret,long guildId){
            this.ret=ret;
            this.guildId=guildId;
        }
        public CancelApplyGuildRe(){
        }
        /// <summary>
        /// Clears ret and guildId but leaves pIndex.
        /// </summary>
        public void reset(){
            ret=0;
            guildId=0;
        }

        public void assign(ref CancelApplyGuildRe b){
            ret = b.ret;
            guildId = b.guildId;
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
            return 1 << 10;
        }

        public void init () {
        }

        public static CancelApplyGuildRe create () {
            CancelApplyGuildRe b = new CancelApplyGuildRe();
            return b;
        }

        /// <summary>
        /// ret is written with the int overload and guildId with the long one, and unmarshal reads
        /// them back with unmarshalInt and unmarshalLong to match.
        /// </summary>
        public OctetsStream marshal (OctetsStream s) {
            if (ret != 0) {
                s.marshal1(1 << 2).marshal(ret);
            }
            if (guildId != 0L) {
                s.marshal1(2 << 2).marshal(guildId);
            }
            if (pIndex != 0) {
                s.marshal1(62 << 2).marshal(pIndex);
            }
            return s.marshal1(0);
        }

        public OctetsStream unmarshal (OctetsStream s) {
            // init sets nothing, so a field absent from the stream keeps the value it had before.
            init();
            while (true) {
                int key = s.unmarshalUInt1();
                int type = key & 3;
                // key >> 2 selects the field, so key 8 is id 2 (guildId) with wire type 0.
                switch (key >> 2) {
                    case 0:
                        return s;
                    case 1:
                        ret = s.unmarshalInt(type);
                        break;
                    case 2:
                        guildId = s.unmarshalLong(type);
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
