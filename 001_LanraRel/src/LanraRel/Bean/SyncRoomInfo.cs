/*
 * Holds a room type, a master RoleRoleInfo bean, lists of other roles, ready states, parameters
 * and map items, plus pIndex, and converts them to and from an OctetsStream as a tagged field
 * list. marshal writes each non-default field as a tag byte and then its value, and ends with a
 * zero byte. In the tag byte, the upper six bits are the field id and the lower two bits are the
 * wire type. unmarshal reads tags in a loop until that zero byte and dispatches on the field id.
 * reset and assign reuse the list objects already held, while init, which unmarshal calls first,
 * replaces them.
 */
namespace LanraRel.Bean
{
    public partial class SyncRoomInfo : IBean
    {
        public const int BEAN_TYPE = 120074 ;
        /// <summary>
        /// Written under field id 62 (tag 248 = 62 &lt;&lt; 2) and only when non-zero; reset and
        /// assign leave it alone, while init sets it to 0.
        /// </summary>
        public int pIndex;
        public int getPIndex() { return pIndex; } public void setPIndex(int pIndex){ this.pIndex = pIndex;}
        /// <summary>
        /// Field id 1, written with tag 4 (id 1, wire type 0) only when non-zero.
        /// </summary>
        public int roomType;
        /// <summary>
        /// Every constructor and init set this to a non-null instance; marshal, reset and assign
        /// call into it without a null check.
        /// </summary>
        public LanraRel.Bean.RoomRoleInfo masterRoleInfo;
        /// <summary>
        /// The four lists are field ids 3 to 6 in declaration order, and each is written as a
        /// counted container only when non-empty.
        /// </summary>
        public System.Collections.Generic.List<LanraRel.Bean.RoomRoleInfo> otherRoleInfos;
        public System.Collections.Generic.List<int> readyStates;
        public System.Collections.Generic.List<int> parms;
        public System.Collections.Generic.List<LanraRel.Bean.MapItem> mapItem;


        /// <summary>
        /// The masterRoleInfo argument is kept as given; a null argument gives a fresh
        /// RoomRoleInfo.create(). The collections are copied into new lists, so later changes to
        /// the caller's collections are not seen here. A null argument gives an empty list.
        /// </summary>
        public  SyncRoomInfo(int roomType,LanraRel.Bean.RoomRoleInfo masterRoleInfo,System.Collections.Generic.ICollection<LanraRel.Bean.RoomRoleInfo> otherRoleInfos,System.Collections.Generic.ICollection<int> readyStates,System.Collections.Generic.ICollection<int> parms,System.Collections.Generic.ICollection<LanraRel.Bean.MapItem> mapItem)
        {
            this.roomType = roomType;
            this.masterRoleInfo = masterRoleInfo != null ? masterRoleInfo : LanraRel.Bean.RoomRoleInfo.create();

            this.otherRoleInfos = new System.Collections.Generic.List<LanraRel.Bean.RoomRoleInfo>();
            if (otherRoleInfos != null) this.otherRoleInfos.AddRange(otherRoleInfos);

            this.readyStates = new System.Collections.Generic.List<int>();
            if (readyStates != null) this.readyStates.AddRange(readyStates);

            this.parms = new System.Collections.Generic.List<int>();
            if (parms != null) this.parms.AddRange(parms);

            this.mapItem = new System.Collections.Generic.List<LanraRel.Bean.MapItem>();
            if (mapItem != null) this.mapItem.AddRange(mapItem);


        }

        /// <summary>
        /// Creates every list and the master role, so the methods below can use them without null
        /// checks.
        /// </summary>
        public  SyncRoomInfo()
        {
            this.masterRoleInfo = LanraRel.Bean.RoomRoleInfo.create();
            this.otherRoleInfos = new System.Collections.Generic.List<LanraRel.Bean.RoomRoleInfo>();
            this.readyStates = new System.Collections.Generic.List<int>();
            this.parms = new System.Collections.Generic.List<int>();
            this.mapItem = new System.Collections.Generic.List<LanraRel.Bean.MapItem>();

        }

        /// <summary>
        /// Clears in place: the same list objects stay in use, so any reference to them handed out
        /// earlier sees them emptied. pIndex is not reset.
        /// </summary>
        public void reset() {
            this.roomType = 0;
            this.masterRoleInfo.reset();
            this.otherRoleInfos.Clear();
            this.readyStates.Clear();
            this.parms.Clear();
            this.mapItem.Clear();

        }

        /// <summary>
        /// roomType is copied and masterRoleInfo is filled through its own assign. Each list is
        /// cleared and refilled from b's list, so the two objects keep separate lists. A null list
        /// in b leaves the matching list here empty, and pIndex is not copied.
        /// </summary>
        public void assign(ref LanraRel.Bean.SyncRoomInfo b){
            this.roomType = b.roomType;
            this.masterRoleInfo.assign(ref b.masterRoleInfo);
            this.otherRoleInfos.Clear();
            if (b.otherRoleInfos != null) this.otherRoleInfos.AddRange(b.otherRoleInfos);
            this.readyStates.Clear();
            if (b.readyStates != null) this.readyStates.AddRange(b.readyStates);
            this.parms.Clear();
            if (b.parms != null) this.parms.AddRange(b.parms);
            this.mapItem.Clear();
            if (b.mapItem != null) this.mapItem.AddRange(b.mapItem);

        }

        /// <summary>
        /// Returns the same value as BEAN_TYPE.
        /// </summary>
        public int Type() { return 120074; }

        public int reType() { return 0; }

        public int initSize() { return 64; }

        public int maxSize() { return 256; }

        /// <summary>
        /// Called at the start of unmarshal. It swaps in new lists rather than clearing the old
        /// ones, so a list handed out earlier keeps its contents. roomType and pIndex are set
        /// to zero, so a field missing from the stream reads as zero.
        /// </summary>
        public void init() {
            this.roomType = 0;
            this.pIndex = 0;
            this.masterRoleInfo = LanraRel.Bean.RoomRoleInfo.create();
            this.otherRoleInfos = new System.Collections.Generic.List<LanraRel.Bean.RoomRoleInfo>();
            this.readyStates = new System.Collections.Generic.List<int>();
            this.parms = new System.Collections.Generic.List<int>();
            this.mapItem = new System.Collections.Generic.List<LanraRel.Bean.MapItem>();

        }

        public static SyncRoomInfo create() {
            LanraRel.Bean.SyncRoomInfo tmp_instance = new LanraRel.Bean.SyncRoomInfo();
            return tmp_instance;
        }

        public OctetsStream marshal(OctetsStream s)
        {
            // Zero is the default, so it is left out; init gives 0 back when the field is absent.
            if (this.roomType !=  0)
            {
                s.marshal1( 4).marshal(this.roomType);
            }
            // Remembers the stream size so an empty master role can be taken back out. Tag 10 is
            // field id 2 with wire type 2 (10 = 2 << 2 | 2), which case 2 of unmarshal reads with
            // unmarshalBean.
            int i = s.size();
            this.masterRoleInfo.marshal(s.marshal1(10));
            // A nested bean that, like the ones here, writes only its closing 0 when all its
            // fields are default adds tag plus 0 = 2 bytes. That is under 3, so the stream is cut
            // back and the field is omitted.
            if ((s.size() - i) < 3) s.resize(i);
            if (this.otherRoleInfos != null && this.otherRoleInfos.Count>0)
            {
                // 3842 is 0x0F02, which unmarshal reads back as tag byte 0x0F, field id 3 with
                // wire type 3 (15 = 3 << 2 | 3), then sub-byte 2, the element type passed to
                // unmarshalBeanKV. The element count and each element follow.
                s.marshal2(3842).marshalUInt(this.otherRoleInfos.Count);
                for (int i1_ = 0, cnt_ = this.otherRoleInfos.Count; i1_ < cnt_; i1_++)
                s.marshal(this.otherRoleInfos[i1_]);
            }
            if (this.readyStates != null && this.readyStates.Count>0)
            {
                // 4864 is 0x1300: field id 4, wire type 3, element type 0, the value
                // unmarshalIntKV gets for these ints.
                s.marshal2(4864).marshalUInt(this.readyStates.Count);
                for (int i1_ = 0, cnt_ = this.readyStates.Count; i1_ < cnt_; i1_++)
                s.marshal(this.readyStates[i1_]);
            }
            if (this.parms != null && this.parms.Count>0)
            {
                // 5888 is 0x1700: field id 5, wire type 3, element type 0.
                s.marshal2(5888).marshalUInt(this.parms.Count);
                for (int i1_ = 0, cnt_ = this.parms.Count; i1_ < cnt_; i1_++)
                s.marshal(this.parms[i1_]);
            }
            if (this.mapItem != null && this.mapItem.Count>0)
            {
                // 6914 is 0x1B02: field id 6, wire type 3, element type 2 for the MapItem beans.
                s.marshal2(6914).marshalUInt(this.mapItem.Count);
                for (int i1_ = 0, cnt_ = this.mapItem.Count; i1_ < cnt_; i1_++)
                s.marshal(this.mapItem[i1_]);
            }
            if (this.pIndex !=  0)
            {
                s.marshal1(248).marshal(this.pIndex);
            }

            // The zero byte ends the field list; unmarshal returns when it reads tag 0.
            return s.marshal1(0);
        }

        public OctetsStream unmarshal(OctetsStream s)
        {
            this.init();

            for(;;)
            {
                // Each tag byte splits into a field id (upper six bits) and a wire type (lower two
                // bits); for example 248 gives id 62, type 0.
                int type_ = s.unmarshalUInt1();
                int ty_ = type_ & 3;
                switch(type_ >> 2)
                {
                case   0: return s;

                //roomType
                case   1:
                    this.roomType = s.unmarshalInt(ty_);
                    break;
                //masterRoleInfo
                case   2:
                    s.unmarshalBean(this.masterRoleInfo, ty_);
                    break;
                //otherRoleInfos
                case   3:
                    // Clearing first means a repeated field replaces the earlier one instead of
                    // appending to it.
                    this.otherRoleInfos.Clear();
                    // Any wire type other than 3 is not a container, so the value is skipped and
                    // the list stays empty.
                    if (ty_ != 3) { s.unmarshalSkipVar(ty_); break; }
                    ty_ = s.unmarshalUInt1();
                    // A sub-byte with bits set above the low three is not a plain list; it is
                    // skipped with unmarshalSkipVarSub and the list stays empty.
                    if ((ty_ >> 3) != 0) { s.unmarshalSkipVarSub(ty_); break; }
                    ty_ &= 7;
                    {
                        int cnt_ = s.unmarshalUInt();
                        // The count comes from the stream, so the up-front capacity is capped at
                        // 65536. A larger count still reads every element, and the list grows as
                        // needed.
                        this.otherRoleInfos.Capacity = cnt_ < 65536 ? cnt_ : 65536;
                        for (; cnt_ > 0; cnt_--)
                        this.otherRoleInfos.Add(s.unmarshalBeanKV(LanraRel.Bean.RoomRoleInfo.create(), ty_));
                    }
                    break;
                //readyStates
                case   4:
                    this.readyStates.Clear();
                    if (ty_ != 3) { s.unmarshalSkipVar(ty_); break; }
                    ty_ = s.unmarshalUInt1();
                    if ((ty_ >> 3) != 0) { s.unmarshalSkipVarSub(ty_); break; }
                    ty_ &= 7;
                    {
                        int cnt_ = s.unmarshalUInt();
                        // Same capacity cap as for otherRoleInfos.
                        this.readyStates.Capacity = cnt_ < 65536 ? cnt_ : 65536;
                        for (; cnt_ > 0; cnt_--)
                        this.readyStates.Add(s.unmarshalIntKV(ty_));
                    }
                    break;
                //parms
                case   5:
                    this.parms.Clear();
                    if (ty_ != 3) { s.unmarshalSkipVar(ty_); break; }
                    ty_ = s.unmarshalUInt1();
                    if ((ty_ >> 3) != 0) { s.unmarshalSkipVarSub(ty_); break; }
                    ty_ &= 7;
                    {
                        int cnt_ = s.unmarshalUInt();
                        this.parms.Capacity = cnt_ < 65536 ? cnt_ : 65536;
                        for (; cnt_ > 0; cnt_--)
                        this.parms.Add(s.unmarshalIntKV(ty_));
                    }
                    break;
                //mapItem
                case   6:
                    this.mapItem.Clear();
                    if (ty_ != 3) { s.unmarshalSkipVar(ty_); break; }
                    ty_ = s.unmarshalUInt1();
                    if ((ty_ >> 3) != 0) { s.unmarshalSkipVarSub(ty_); break; }
                    ty_ &= 7;
                    {
                        int cnt_ = s.unmarshalUInt();
                        this.mapItem.Capacity = cnt_ < 65536 ? cnt_ : 65536;
                        for (; cnt_ > 0; cnt_--)
                        this.mapItem.Add(s.unmarshalBeanKV(LanraRel.Bean.MapItem.create(), ty_));
                    }
                    break;
                //pIndex
                case  62:
                    // Field id 62 carries pIndex in every bean in these files.
                    this.pIndex = s.unmarshalInt(ty_);
                    break;

                // Unknown field ids are skipped by their wire type, so the rest of the stream
                // still parses.
                default:
                    s.unmarshalSkipVar(ty_);
                    break;
                }
            }
        }

    }
}
