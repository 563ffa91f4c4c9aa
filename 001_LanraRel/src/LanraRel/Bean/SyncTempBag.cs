/*
 * Holds an int tempBagSize, a list of BagItem beans and pIndex, and converts them to and from an
 * OctetsStream as a tagged field list ending in a zero byte. tempBagSize is field 1, the item list
 * field 2 and pIndex field 62, each written only when non-zero or non-empty. unmarshal reads tags
 * until the zero byte, creating one BagItem per element and skipping unknown ids.
 */
namespace LanraRel.Bean
{
    public partial class SyncTempBag : IBean
    {
        public const int BEAN_TYPE = 51 ;
        public int pIndex;
        public int getPIndex() { return pIndex; } public void setPIndex(int pIndex){ this.pIndex = pIndex;}


        /**
         * 背包容量
         */
        public int tempBagSize;
        /**
         * 道具列表
         */
        public System.Collections.Generic.List<LanraRel.Bean.BagItem> items;


        public  SyncTempBag(int tempBagSize,System.Collections.Generic.ICollection<LanraRel.Bean.BagItem> items)
        {
            this.tempBagSize = tempBagSize;
            this.items = new System.Collections.Generic.List<LanraRel.Bean.BagItem>();
            if (items != null) this.items.AddRange(items);
        }

        public  SyncTempBag()
        {
            this.items = new System.Collections.Generic.List<LanraRel.Bean.BagItem>();

        }

        /// <summary>
        /// Keeps the same list object; pIndex is not cleared.
        /// </summary>
        public void reset() {
            this.tempBagSize = 0;
            this.items.Clear();
        }

        /// <summary>
        /// Copies tempBagSize and refills this object's own list from b's. A null list in b leaves
        /// it empty, and pIndex is not copied.
        /// </summary>
        public void assign(ref LanraRel.Bean.SyncTempBag b){
            this.tempBagSize = b.tempBagSize;
            this.items.Clear();
            if (b.items != null) this.items.AddRange(b.items);
        }

        public int Type() { return 51; }

        public int reType() { return 0; }

        public int initSize() { return 64; }

        public int maxSize() { return 256; }

        /// <summary>
        /// Only the list is replaced, so tempBagSize and pIndex keep their values during unmarshal
        /// unless the stream carries them.
        /// </summary>
        public void init() {
            this.items = new System.Collections.Generic.List<LanraRel.Bean.BagItem>();
        }

        public static SyncTempBag create() {
            LanraRel.Bean.SyncTempBag tmp_instance = new LanraRel.Bean.SyncTempBag();
            return tmp_instance;
        }

        public OctetsStream marshal(OctetsStream s)
        {
            if (this.tempBagSize !=  0)
            {
                s.marshal1(  4).marshal(this.tempBagSize);
            }
            if (this.items != null && this.items.Count>0)
            {
                // 2818 is 0x0B02: tag byte 11 is field id 2 with wire type 3 (11 = 2 << 2 | 3),
                // and the second byte 2 is the element type given to unmarshalBeanKV.
                s.marshal2(2818).marshalUInt(this.items.Count);
                for (int i1_ = 0, cnt_ = this.items.Count; i1_ < cnt_; i1_++)
                s.marshal(this.items[i1_]);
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

                //tempBagSize
                case   1:
                    this.tempBagSize = s.unmarshalInt(ty_);
                    break;
                //items
                case   2:
                    this.items.Clear();
                    if (ty_ != 3) { s.unmarshalSkipVar(ty_); break; }
                    ty_ = s.unmarshalUInt1();
                    if ((ty_ >> 3) != 0) { s.unmarshalSkipVarSub(ty_); break; }
                    ty_ &= 7;
                    {
                        int cnt_ = s.unmarshalUInt();
                        // Preallocation is capped at 65536 because the count comes from the
                        // stream; larger counts still load all elements.
                        this.items.Capacity = cnt_ < 65536 ? cnt_ : 65536;
                        for (; cnt_ > 0; cnt_--)
                        this.items.Add(s.unmarshalBeanKV(LanraRel.Bean.BagItem.create(), ty_));
                    }
                    break;
                //pIndex
                case  62:
                    this.pIndex = s.unmarshalInt(ty_);
                    break;

                // Unknown ids are skipped by wire type.
                default:
                    s.unmarshalSkipVar(ty_);
                    break;
                }
            }
        }

    }
}
