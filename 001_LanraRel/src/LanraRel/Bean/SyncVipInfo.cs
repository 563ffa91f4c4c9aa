/*
 * Holds vipLevel, diamondProgress and pIndex and turns them into a tagged field list on an
 * OctetsStream and back. Each non-zero field is written as a tag byte (id 1, 2 or 62 shifted left
 * by two, wire type 0) followed by its value, and a zero byte closes the list. unmarshal loops
 * over tags until that zero byte, skipping any id it does not know.
 */
namespace LanraRel.Bean
{
    public partial class SyncVipInfo : IBean
    {
        public const int BEAN_TYPE = 555 ;
        public int pIndex;
        public int getPIndex() { return pIndex; } public void setPIndex(int pIndex){ this.pIndex = pIndex;}

        public int vipLevel;
        public int diamondProgress;


        public  SyncVipInfo(int vipLevel,int diamondProgress)
        {
            this.vipLevel = vipLevel;
            this.diamondProgress = diamondProgress;

        }

        public  SyncVipInfo()
        {

        }

        /// <summary>
        /// pIndex is left as it is.
        /// </summary>
        public void reset() 
        {
            this.vipLevel = 0;
            this.diamondProgress = 0;

        }

        /// <summary>
        /// Copies vipLevel and diamondProgress; pIndex keeps its value.
        /// </summary>
        public void assign(ref LanraRel.Bean.SyncVipInfo b){
            this.vipLevel = b.vipLevel;
            this.diamondProgress = b.diamondProgress;

        }

        public int Type() { return 555; }

        public int reType() { return 0; }

        public int initSize() { return 64; }

        public int maxSize() { return 256; }

        /// <summary>
        /// Does nothing, so unmarshal sets only the fields the stream carries.
        /// </summary>
        public void init() {}

        public static SyncVipInfo create() {
            LanraRel.Bean.SyncVipInfo tmp_instance = new LanraRel.Bean.SyncVipInfo();
            return tmp_instance;
        }

        public OctetsStream marshal(OctetsStream s)
        {
            if (this.vipLevel !=  0)
            {
                // Tag 4 is field id 1; tag 8 below is field id 2.
                s.marshal1(  4).marshal(this.vipLevel);
            }
            if (this.diamondProgress !=  0)
            {
                s.marshal1(  8).marshal(this.diamondProgress);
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
                // The closing zero byte from marshal ends the loop.
                case   0: return s;

                //vipLevel
                case   1:
                    this.vipLevel = s.unmarshalInt(ty_);
                    break;
                //diamondProgress
                case   2:
                    this.diamondProgress = s.unmarshalInt(ty_);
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
