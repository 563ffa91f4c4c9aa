/*
 * Holds a list of RoleShowInfo beans plus pIndex and serialises them in the same tagged layout as
 * the other beans here: a container field with id 1, pIndex at id 62, and a closing zero byte.
 * marshal writes the list only when non-empty, and unmarshal builds each element from a fresh
 * RoleShowInfo.create(). init replaces the list at the start of unmarshal, while reset and assign
 * work on the list already held.
 */
namespace LanraRel.Bean
{
    public partial class SyncSteles : IBean
    {
        public const int BEAN_TYPE = 120077 ;
        public int pIndex;
        public int getPIndex() { return pIndex; } public void setPIndex(int pIndex){ this.pIndex = pIndex;}
        /// <summary>
        /// Every constructor and init set this to a non-null list, which reset and assign use
        /// without a check.
        /// </summary>
        public System.Collections.Generic.List<LanraRel.Bean.RoleShowInfo> roleShowInfos;


        public  SyncSteles(System.Collections.Generic.ICollection<LanraRel.Bean.RoleShowInfo> roleShowInfos)
        {
            this.roleShowInfos = new System.Collections.Generic.List<LanraRel.Bean.RoleShowInfo>();
            if (roleShowInfos != null) this.roleShowInfos.AddRange(roleShowInfos);
        }

        public  SyncSteles()
        {
            this.roleShowInfos = new System.Collections.Generic.List<LanraRel.Bean.RoleShowInfo>();

        }

        public void reset() {
            this.roleShowInfos.Clear();
        }

        public void assign(ref LanraRel.Bean.SyncSteles b){
            this.roleShowInfos.Clear();
            if (b.roleShowInfos != null) this.roleShowInfos.AddRange(b.roleShowInfos);
        }

        public int Type() { return 120077; }

        public int reType() { return 0; }

        public int initSize() { return 64; }

        public int maxSize() { return 1024; }

        public void init() {
            this.roleShowInfos = new System.Collections.Generic.List<LanraRel.Bean.RoleShowInfo>();
        }

        public static SyncSteles create() {
            LanraRel.Bean.SyncSteles tmp_instance = new LanraRel.Bean.SyncSteles();
            return tmp_instance;
        }

        public OctetsStream marshal(OctetsStream s)
        {
            // An empty list writes nothing, and unmarshal then leaves the fresh empty list from
            // init.
            if (this.roleShowInfos != null && this.roleShowInfos.Count>0)
            {
                // 1794 (0x0702) reads back as tag byte 7, meaning field 1 with wire type 3, then
                // element type 2 for beans.
                s.marshal2(1794).marshalUInt(this.roleShowInfos.Count);
                for (int i1_ = 0, cnt_ = this.roleShowInfos.Count; i1_ < cnt_; i1_++)
                s.marshal(this.roleShowInfos[i1_]);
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

                //roleShowInfos
                case   1:
                    // Clearing first means a second occurrence of field 1 replaces the first.
                    this.roleShowInfos.Clear();
                    if (ty_ != 3) { s.unmarshalSkipVar(ty_); break; }
                    ty_ = s.unmarshalUInt1();
                    if ((ty_ >> 3) != 0) { s.unmarshalSkipVarSub(ty_); break; }
                    ty_ &= 7;
                    {
                        int cnt_ = s.unmarshalUInt();
                        // Capacity is capped at 65536 against a large count from the stream; the
                        // loop still reads every element.
                        this.roleShowInfos.Capacity = cnt_ < 65536 ? cnt_ : 65536;
                        for (; cnt_ > 0; cnt_--)
                        this.roleShowInfos.Add(s.unmarshalBeanKV(LanraRel.Bean.RoleShowInfo.create(), ty_));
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
