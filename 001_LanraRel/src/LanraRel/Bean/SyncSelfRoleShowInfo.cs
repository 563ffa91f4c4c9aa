/*
 * Holds a list of RoleShowInfo beans plus pIndex and converts them to and from an OctetsStream as
 * a tagged field list ending in a zero byte. The list is written only when non-empty, as a
 * container header, its count and each bean. unmarshal rebuilds it with unmarshalBeanKV and a
 * fresh RoleShowInfo per element. reset and assign reuse the list object, while init, called at
 * the start of unmarshal, swaps in a new one.
 */
namespace LanraRel.Bean
{
    public partial class SyncSelfRoleShowInfo : IBean
    {
        public const int BEAN_TYPE = 63 ;
        public int pIndex;
        public int getPIndex() { return pIndex; } public void setPIndex(int pIndex){ this.pIndex = pIndex;}
        public System.Collections.Generic.List<LanraRel.Bean.RoleShowInfo> roleShowInfos;


        public  SyncSelfRoleShowInfo(System.Collections.Generic.ICollection<LanraRel.Bean.RoleShowInfo> roleShowInfos)
        {
            this.roleShowInfos = new System.Collections.Generic.List<LanraRel.Bean.RoleShowInfo>();
            if (roleShowInfos != null) this.roleShowInfos.AddRange(roleShowInfos);
        }

        public  SyncSelfRoleShowInfo()
        {
            this.roleShowInfos = new System.Collections.Generic.List<LanraRel.Bean.RoleShowInfo>();

        }

        public void reset() {
            this.roleShowInfos.Clear();
        }

        /// <summary>
        /// Refills this object's own list from b's, so later changes to b's list are not seen here.
        /// A null list in b leaves it empty, and pIndex is not copied.
        /// </summary>
        public void assign(ref LanraRel.Bean.SyncSelfRoleShowInfo b){
            this.roleShowInfos.Clear();
            if (b.roleShowInfos != null) this.roleShowInfos.AddRange(b.roleShowInfos);
        }

        public int Type() { return 63; }

        public int reType() { return 0; }

        public int initSize() { return 64; }

        public int maxSize() { return 1024; }

        /// <summary>
        /// Uses a new list rather than Clear, so a list handed out earlier keeps its contents.
        /// pIndex is not zeroed, so a reused object keeps it unless the stream carries field 62.
        /// </summary>
        public void init() {
            this.roleShowInfos = new System.Collections.Generic.List<LanraRel.Bean.RoleShowInfo>();
        }

        public static SyncSelfRoleShowInfo create() {
            LanraRel.Bean.SyncSelfRoleShowInfo tmp_instance = new LanraRel.Bean.SyncSelfRoleShowInfo();
            return tmp_instance;
        }

        public OctetsStream marshal(OctetsStream s)
        {
            if (this.roleShowInfos != null && this.roleShowInfos.Count>0)
            {
                // 1794 is 0x0702, which unmarshal reads back as field id 1 with wire type 3 and
                // then element type 2.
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
                    this.roleShowInfos.Clear();
                    if (ty_ != 3) { s.unmarshalSkipVar(ty_); break; }
                    ty_ = s.unmarshalUInt1();
                    if ((ty_ >> 3) != 0) { s.unmarshalSkipVarSub(ty_); break; }
                    ty_ &= 7;
                    {
                        int cnt_ = s.unmarshalUInt();
                        // The count is read from the stream, so preallocation is capped at 65536;
                        // more elements still load, growing the list.
                        this.roleShowInfos.Capacity = cnt_ < 65536 ? cnt_ : 65536;
                        for (; cnt_ > 0; cnt_--)
                        this.roleShowInfos.Add(s.unmarshalBeanKV(LanraRel.Bean.RoleShowInfo.create(), ty_));
                    }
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
