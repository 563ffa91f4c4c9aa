/*
 * Carries only pIndex and reads and writes it as a tagged field list ending in a zero byte, with
 * unknown fields skipped.
 */
namespace LanraRel.Bean
{
    public partial class SyncSecretRoom : IBean
    {
        public const int BEAN_TYPE = 648 ;
        /// <summary>
        /// Written as field 62 (tag 248) only when non-zero.
        /// </summary>
        public int pIndex;
        public int getPIndex() { return pIndex; } public void setPIndex(int pIndex){ this.pIndex = pIndex;}


        public  SyncSecretRoom()
        {

        }

        /// <summary>
        /// reset, assign and init all do nothing, so they never clear or copy pIndex. unmarshal
        /// sets it only when the stream carries field 62.
        /// </summary>
        public void reset() {}

        public void assign(ref LanraRel.Bean.SyncSecretRoom b){}

        public int Type() { return 648; }

        public int reType() { return 0; }

        public int initSize() { return 64; }

        public int maxSize() { return 65536; }

        public void init() {}

        public static SyncSecretRoom create() {
            LanraRel.Bean.SyncSecretRoom tmp_instance = new LanraRel.Bean.SyncSecretRoom();
            return tmp_instance;
        }

        public OctetsStream marshal(OctetsStream s)
        {
            if (this.pIndex !=  0)
            {
                s.marshal1(248).marshal(this.pIndex);
            }

            // A pIndex of 0 gives a single zero byte, the empty field list.
            return s.marshal1(0);
        }

        public OctetsStream unmarshal(OctetsStream s)
        {
            this.init();

            for(;;)
            {
                int type_ = s.unmarshalUInt1();
                int ty_ = type_ & 3;
                switch(type_ >> 2)
                {
                case   0: return s;

                //pIndex
                case  62:
                    this.pIndex = s.unmarshalInt(ty_);
                    break;

                // Any other field id is skipped by its wire type.
                default:
                    s.unmarshalSkipVar(ty_);
                    break;
                }
            }
        }

    }
}
