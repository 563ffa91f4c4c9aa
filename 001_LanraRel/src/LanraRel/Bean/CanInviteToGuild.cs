/*
 * Carries one long otherRid and converts it to and from an OctetsStream as tagged fields: otherRid
 * under key 4 (id 1) and pIndex under key 248 (id 62). Each is written only when nonzero, followed
 * by a zero byte that ends the bean.
 */
using System;
namespace LanraRel.Bean
{
    public class CanInviteToGuild : IBean
    {

        public new const int BEAN_TYPE = 305;
        public int pIndex=0;
        public long otherRid = 0L;
        public CanInviteToGuild(long otherRid){
            this.otherRid=otherRid;
        }
        public CanInviteToGuild(){
        }
        /// <summary>
        /// Clears otherRid but leaves pIndex.
        /// </summary>
        public void reset(){
            otherRid=0;
        }

        public void assign(ref CanInviteToGuild b){
            otherRid = b.otherRid;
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

        public static CanInviteToGuild create () {
            CanInviteToGuild b = new CanInviteToGuild();
            return b;
        }

        /// <summary>
        /// With both fields zero, the output is just the terminator byte.
        /// </summary>
        public OctetsStream marshal (OctetsStream s) {
            if (otherRid != 0L) {
                s.marshal1(1 << 2).marshal(otherRid);
            }
            if (pIndex != 0) {
                s.marshal1(62 << 2).marshal(pIndex);
            }
            return s.marshal1(0);
        }

        /// <summary>
        /// Reads keys until 0. init sets nothing, so an otherRid absent from the stream keeps its
        /// previous value.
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
                        otherRid = s.unmarshalLong(type);
                        break;
                    case 62:
                        pIndex = s.unmarshalInt(type);
                        break;
                    // Other ids are skipped by their wire type, and reading continues with the
                    // next key.
                    default:
                        s.unmarshalSkipVar(type);
                        break;
                }
            }
        }
    }
}
