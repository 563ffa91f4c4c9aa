/*
 * Holds ret, binded and pIndex as ints and reads and writes them as a tagged field list on an
 * OctetsStream, each non-zero field under its own id (1, 2 and 62) and a zero byte at the end.
 */
namespace LanraRel.Bean
{
    public partial class SyncUserReturnInfo : IBean
    {
        public const int BEAN_TYPE = 11001044 ;
        public int pIndex;
        public int getPIndex() { return pIndex; } public void setPIndex(int pIndex){ this.pIndex = pIndex;}

        public int ret;
        public int binded;


        public  SyncUserReturnInfo(int ret,int binded)
        {
            this.ret = ret;
            this.binded = binded;

        }

        public  SyncUserReturnInfo()
        {

        }

        /// <summary>
        /// pIndex is not cleared here.
        /// </summary>
        public void reset() 
        {
            this.ret = 0;
            this.binded = 0;

        }

        /// <summary>
        /// pIndex is not copied.
        /// </summary>
        public void assign(ref LanraRel.Bean.SyncUserReturnInfo b){
            this.ret = b.ret;
            this.binded = b.binded;

        }

        public int Type() { return 11001044; }

        public int reType() { return 0; }

        public int initSize() { return 64; }

        public int maxSize() { return 256; }

        /// <summary>
        /// Empty, so unmarshal changes only the fields present in the stream; a fresh object from
        /// create() starts with all three at 0.
        /// </summary>
        public void init() {}

        public static SyncUserReturnInfo create() {
            LanraRel.Bean.SyncUserReturnInfo tmp_instance = new LanraRel.Bean.SyncUserReturnInfo();
            return tmp_instance;
        }

        public OctetsStream marshal(OctetsStream s)
        {
            // Zero values are left out, so a reader using a new object gets 0 back for them.
            if (this.ret !=  0)
            {
                s.marshal1(  4).marshal(this.ret);
            }
            if (this.binded !=  0)
            {
                s.marshal1(  8).marshal(this.binded);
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
                // The tag byte holds the field id in its upper six bits and the wire type in its
                // lower two; for example, 8 gives id 2, type 0.
                int type_ = s.unmarshalUInt1();
                int ty_ = type_ & 3;
                switch(type_ >> 2)
                {
                case   0: return s;

                //ret
                case   1:
                    this.ret = s.unmarshalInt(ty_);
                    break;
                //binded
                case   2:
                    this.binded = s.unmarshalInt(ty_);
                    break;
                //pIndex
                case  62:
                    this.pIndex = s.unmarshalInt(ty_);
                    break;

                default:
                    s.unmarshalSkipVar(ty_);
                    break;
                }
            }
        }

    }
}
