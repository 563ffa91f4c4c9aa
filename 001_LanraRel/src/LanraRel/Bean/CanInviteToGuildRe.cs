/*
 * Carries a single int result code, ret, marshalled under key 4 when nonzero together with pIndex
 * under key 248, and closed with a zero byte. unmarshal reads keys back until it reaches that
 * byte.
 */
using System;
namespace LanraRel.Bean
{
    public class CanInviteToGuildRe : IBean
    {

        public new const int BEAN_TYPE = 306;
        public int pIndex=0;
        public int ret = 0;
        public CanInviteToGuildRe(int ret){
            this.ret=ret;
        }
        public CanInviteToGuildRe(){
        }
        /// <summary>
        /// Clears ret but leaves pIndex.
        /// </summary>
        public void reset(){
            ret=0;
        }

        public void assign(ref CanInviteToGuildRe b){
            ret = b.ret;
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

        public static CanInviteToGuildRe create () {
            CanInviteToGuildRe b = new CanInviteToGuildRe();
            return b;
        }

        /// <summary>
        /// With ret and pIndex both zero, the output is the lone terminator byte.
        /// </summary>
        public OctetsStream marshal (OctetsStream s) {
            if (ret != 0) {
                s.marshal1(1 << 2).marshal(ret);
            }
            if (pIndex != 0) {
                s.marshal1(62 << 2).marshal(pIndex);
            }
            return s.marshal1(0);
        }

        /// <summary>
        /// init sets nothing, so a ret missing from the stream keeps its earlier value.
        /// </summary>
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
                    case 62:
                        pIndex = s.unmarshalInt(type);
                        break;
                    // Unhandled ids are skipped by their wire type.
                    default:
                        s.unmarshalSkipVar(type);
                        break;
                }
            }
        }
    }
}
