/*
 * Carries one long guildId and converts it to and from an OctetsStream as tagged fields: guildId
 * under key 4 (id 1) and pIndex under key 248 (id 62). Each is written only when nonzero, and a
 * zero byte follows to end the bean.
 */
using System;
namespace LanraRel.Bean
{
    public class CancelApplyGuild : IBean
    {

        public new const int BEAN_TYPE = 263;
        public int pIndex=0;
        public long guildId = 0L;
        public CancelApplyGuild(long guildId){
            this.guildId=guildId;
        }
        public CancelApplyGuild(){
        }
        /// <summary>
        /// Clears guildId but leaves pIndex.
        /// </summary>
        public void reset(){
            guildId=0;
        }

        public void assign(ref CancelApplyGuild b){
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

        public static CancelApplyGuild create () {
            CancelApplyGuild b = new CancelApplyGuild();
            return b;
        }

        /// <summary>
        /// If both fields are zero, only the terminator byte is written.
        /// </summary>
        public OctetsStream marshal (OctetsStream s) {
            if (guildId != 0L) {
                s.marshal1(1 << 2).marshal(guildId);
            }
            if (pIndex != 0) {
                s.marshal1(62 << 2).marshal(pIndex);
            }
            return s.marshal1(0);
        }

        /// <summary>
        /// Reads keys until 0. A guildId absent from the stream keeps its previous value, since
        /// init sets nothing.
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
                        guildId = s.unmarshalLong(type);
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
