/*
 * Holds isExist, restTimeMS and pIndex and reads and writes them as a tagged field list on an
 * OctetsStream, with restTimeMS carried as a long and each field written only when non-zero,
 * followed by a closing zero byte.
 */
namespace LanraRel.Bean
{
    public partial class SyncVagrantShop : IBean
    {
        public const int BEAN_TYPE = 206 ;
        public int pIndex;
        public int getPIndex() { return pIndex; } public void setPIndex(int pIndex){ this.pIndex = pIndex;}

        public int isExist;
        /// <summary>
        /// Field id 2; marshalled with the long overload and read back with unmarshalLong.
        /// </summary>
        public long restTimeMS;


        public  SyncVagrantShop(int isExist,long restTimeMS)
        {
            this.isExist = isExist;
            this.restTimeMS = restTimeMS;

        }

        public  SyncVagrantShop()
        {

        }

        /// <summary>
        /// Clears isExist and restTimeMS but not pIndex.
        /// </summary>
        public void reset() 
        {
            this.isExist = 0;
            this.restTimeMS = 0L;

        }

        /// <summary>
        /// pIndex is not copied.
        /// </summary>
        public void assign(ref LanraRel.Bean.SyncVagrantShop b){
            this.isExist = b.isExist;
            this.restTimeMS = b.restTimeMS;

        }

        public int Type() { return 206; }

        public int reType() { return 0; }

        public int initSize() { return 64; }

        public int maxSize() { return 256; }

        /// <summary>
        /// Empty, so fields missing from the stream keep their previous values when an object is
        /// reused.
        /// </summary>
        public void init() {}

        public static SyncVagrantShop create() {
            LanraRel.Bean.SyncVagrantShop tmp_instance = new LanraRel.Bean.SyncVagrantShop();
            return tmp_instance;
        }

        public OctetsStream marshal(OctetsStream s)
        {
            if (this.isExist !=  0)
            {
                s.marshal1(  4).marshal(this.isExist);
            }
            if (this.restTimeMS !=  0)
            {
                // Tag 8 is field id 2 with wire type 0, the same tag byte form used for the int
                // fields.
                s.marshal1(  8).marshal(this.restTimeMS);
            }
            if (this.pIndex !=  0)
            {
                s.marshal1(248).marshal(this.pIndex);
            }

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

                //isExist
                case   1:
                    this.isExist = s.unmarshalInt(ty_);
                    break;
                //restTimeMS
                case   2:
                    this.restTimeMS = s.unmarshalLong(ty_);
                    break;
                //pIndex
                case  62:
                    this.pIndex = s.unmarshalInt(ty_);
                    break;

                // Unknown ids are skipped by their wire type so later fields can still be read.
                default:
                    s.unmarshalSkipVar(ty_);
                    break;
                }
            }
        }

    }
}
