/*
 * Holds a list of int ids plus pIndex and converts them to and from an OctetsStream as a tagged
 * field list ending in a zero byte. The list is written only when non-empty, as a container
 * header, a count and each int, and unmarshal reads it back with unmarshalIntKV. reset and assign
 * keep the same list object, and init, run first by unmarshal, replaces it.
 */
namespace LanraRel.Bean
{
    public partial class SyncStarAwardIds : IBean
    {
        public const int BEAN_TYPE = 99 ;
        public int pIndex;
        public int getPIndex() { return pIndex; } public void setPIndex(int pIndex){ this.pIndex = pIndex;}
        public System.Collections.Generic.List<int> starAwardIds;


        public  SyncStarAwardIds(System.Collections.Generic.ICollection<int> starAwardIds)
        {
            this.starAwardIds = new System.Collections.Generic.List<int>();
            if (starAwardIds != null) this.starAwardIds.AddRange(starAwardIds);
        }

        public  SyncStarAwardIds()
        {
            this.starAwardIds = new System.Collections.Generic.List<int>();

        }

        public void reset() {
            this.starAwardIds.Clear();
        }

        /// <summary>
        /// Clears this list and adds b's ids; a null list in b leaves it empty, and pIndex is not
        /// copied.
        /// </summary>
        public void assign(ref LanraRel.Bean.SyncStarAwardIds b){
            this.starAwardIds.Clear();
            if (b.starAwardIds != null) this.starAwardIds.AddRange(b.starAwardIds);
        }

        public int Type() { return 99; }

        public int reType() { return 0; }

        public int initSize() { return 64; }

        public int maxSize() { return 256; }

        public void init() {
            this.starAwardIds = new System.Collections.Generic.List<int>();
        }

        public static SyncStarAwardIds create() {
            LanraRel.Bean.SyncStarAwardIds tmp_instance = new LanraRel.Bean.SyncStarAwardIds();
            return tmp_instance;
        }

        public OctetsStream marshal(OctetsStream s)
        {
            if (this.starAwardIds != null && this.starAwardIds.Count>0)
            {
                // 1792 is 0x0700: field id 1 with wire type 3 (7 = 1 << 2 | 3) and element type 0,
                // the value passed to unmarshalIntKV.
                s.marshal2(1792).marshalUInt(this.starAwardIds.Count);
                for (int i1_ = 0, cnt_ = this.starAwardIds.Count; i1_ < cnt_; i1_++)
                s.marshal(this.starAwardIds[i1_]);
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

                //starAwardIds
                case   1:
                    this.starAwardIds.Clear();
                    // A wire type other than 3 means the field is not a container; it is skipped
                    // and the list stays empty.
                    if (ty_ != 3) { s.unmarshalSkipVar(ty_); break; }
                    ty_ = s.unmarshalUInt1();
                    // Sub-bytes with bits set above the low three are skipped whole with
                    // unmarshalSkipVarSub, again leaving the list empty.
                    if ((ty_ >> 3) != 0) { s.unmarshalSkipVarSub(ty_); break; }
                    ty_ &= 7;
                    {
                        int cnt_ = s.unmarshalUInt();
                        // Capacity is capped at 65536 against a large count from the stream; the
                        // loop still reads every element.
                        this.starAwardIds.Capacity = cnt_ < 65536 ? cnt_ : 65536;
                        for (; cnt_ > 0; cnt_--)
                        this.starAwardIds.Add(s.unmarshalIntKV(ty_));
                    }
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
