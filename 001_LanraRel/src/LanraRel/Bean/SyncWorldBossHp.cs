/*
 * Holds a long bossHp and pIndex and reads and writes them as a tagged field list on an
 * OctetsStream, each written only when non-zero and closed by a zero byte.
 */
namespace LanraRel.Bean
{
    public partial class SyncWorldBossHp : IBean
    {
        public const int BEAN_TYPE = 1256 ;
        public int pIndex;
        public int getPIndex() { return pIndex; } public void setPIndex(int pIndex){ this.pIndex = pIndex;}

        /// <summary>
        /// Field id 1 (tag 4), written with the long overload and read back with unmarshalLong.
        /// </summary>
        public long bossHp;


        public  SyncWorldBossHp(long bossHp)
        {
            this.bossHp = bossHp;

        }

        public  SyncWorldBossHp()
        {

        }

        /// <summary>
        /// Clears bossHp only; pIndex is left as it is.
        /// </summary>
        public void reset() 
        {
            this.bossHp = 0L;

        }

        public void assign(ref LanraRel.Bean.SyncWorldBossHp b){
            this.bossHp = b.bossHp;

        }

        public int Type() { return 1256; }

        public int reType() { return 0; }

        public int initSize() { return 64; }

        public int maxSize() { return 1024; }

        /// <summary>
        /// Empty, so a reused object keeps bossHp and pIndex when the stream omits them.
        /// </summary>
        public void init() {}

        public static SyncWorldBossHp create() {
            LanraRel.Bean.SyncWorldBossHp tmp_instance = new LanraRel.Bean.SyncWorldBossHp();
            return tmp_instance;
        }

        public OctetsStream marshal(OctetsStream s)
        {
            if (this.bossHp !=  0)
            {
                s.marshal1(  4).marshal(this.bossHp);
            }
            if (this.pIndex !=  0)
            {
                s.marshal1(248).marshal(this.pIndex);
            }

            // With both fields 0 the output is the single zero byte.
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

                //bossHp
                case   1:
                    this.bossHp = s.unmarshalLong(ty_);
                    break;
                //pIndex
                case  62:
                    this.pIndex = s.unmarshalInt(ty_);
                    break;

                // Unknown ids are skipped by their wire type.
                default:
                    s.unmarshalSkipVar(ty_);
                    break;
                }
            }
        }

    }
}
