/*
 * Defines two messages that share one wire layout: ChangedRoleBag and ChangedRoleEquip. Each holds
 * a list of positions, a list of BagItem entries, a list of removed positions and a version
 * number. marshal writes each non-empty or non-zero field as a tagged field and then a 0 byte. In
 * a tag byte, the low two bits are the wire type and the rest is the field id. unmarshal reads
 * tags until it meets id 0 and skips ids it has no case for, so one stream layout serves both
 * classes.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace LanraRel.Bean
{
    /*
     * 过图背包内物品发生变化
bagVersion： 背包版本号
item_positions： 物品变更的位置
items： 物品
removed： 物品移除的位置
     */
    public class ChangedRoleBag : IBean
    {
        /// <summary>
        /// Returned by Type(); the encoded body never carries this number, and unmarshal does not
        /// check it.
        /// </summary>
        public const int BEAN_TYPE = 42;
        /// <summary>
        /// Encoded as field 62 and decoded back in place, but reset() and init() never touch it, so
        /// it survives reuse of the object.
        /// </summary>
        public int pIndex;

        /*
         * 物品变更的位置
         */
        public List<int> item_positions;
        /*
         * 物品
         */
        public List<BagItem> items;
        /*
         * 物品移除的位置
         */
        public List<int> removed;
        /*
         * 背包版本号
         */
        public int bagVersion;

        /// <summary>
        /// Copies each collection into a new list that this object owns, so later changes to the
        /// caller's collection do not show here; a null argument gives an empty list, never a null
        /// one.
        /// </summary>
        public ChangedRoleBag(ICollection<int> item_positions, ICollection<BagItem> items, ICollection<int> removed, int bagVersion)
        {
            this.item_positions = new List<int>();
            if (null != item_positions)
            {
                this.item_positions.AddRange(item_positions);
            }
            this.items = new List<BagItem>();
            if (null != items)
            {
                this.items.AddRange(items);
            }
            this.removed = new List<int>();
            if (null != removed)
            {
                this.removed.AddRange(removed);
            }
            this.bagVersion = bagVersion;
        }

        /// <summary>
        /// Empty lists and a zero bagVersion are what marshal treats as nothing to write, so a
        /// fresh object encodes to the single terminator byte 0, plus field 62 if pIndex is later
        /// set.
        /// </summary>
        public ChangedRoleBag()
        {
            item_positions = new List<int>();
            items = new List<BagItem>();
            removed = new List<int>();
        }

        /// <summary>
        /// Empties the existing lists in place rather than replacing them, so anyone holding one of
        /// these list references sees it emptied too; pIndex is left as it was.
        /// </summary>
        public void reset()
        {
            this.item_positions.Clear();
            this.items.Clear();
            this.removed.Clear();
            this.bagVersion = 0;
        }

        /// <summary>
        /// Overwrites this object's contents with b's by clearing and refilling its own lists; a
        /// null list in b leaves the matching list here empty, and pIndex is not copied.
        /// </summary>
        public void assign(ref ChangedRoleBag b)
        {
            this.item_positions.Clear();
            if (null != b.item_positions)
            {
                this.item_positions.AddRange(b.item_positions);
            }
            this.items.Clear();
            if (null != b.items)
            {
                this.items.AddRange(b.items);
            }
            this.removed.Clear();
            if (null != b.removed)
            {
                this.removed.AddRange(b.removed);
            }
            this.bagVersion = b.bagVersion;
        }

        public int Type()
        {
            return BEAN_TYPE;
        }

        public int reType()
        {
            return 0;
        }

        public int initSize()
        {
            return 64;
        }

        public int getPIndex()
        {
            return this.pIndex;
        }

        public void setPIndex(int pIndex)
        {
            this.pIndex = pIndex;
        }

        /// <summary>
        /// Upper size reported for this message; neither marshal nor unmarshal here checks it.
        /// </summary>
        public int maxSize()
        {
            return 1024 * 64;// 65536
        }

        /// <summary>
        /// Unlike reset, gives every list a new instance and leaves lists handed out earlier
        /// untouched; bagVersion and pIndex keep their values.
        /// </summary>
        public void init()
        {
            this.item_positions = new List<int>();
            this.items = new List<BagItem>();
            this.removed = new List<int>();
        }

        public static ChangedRoleBag create()
        {
            ChangedRoleBag bean = new ChangedRoleBag();
            return bean;
        }

        /// <summary>
        /// Writes fields in id order, and only when a list is non-empty or a number is non-zero;
        /// the decoder's defaults for a missing field are an empty list and zero, so skipping them
        /// loses nothing on a fresh decode.
        /// </summary>
        public OctetsStream marshal(OctetsStream s)
        {
            if (null != this.item_positions && this.item_positions.Count > 0)
            {
                // 1792 is 0x0700: unmarshal reads 0x07 as id 1 with type 3 (a list), then 0 as the
                // element type. After that come the count and the int elements.
                s.marshal2(1792).marshalUInt(this.item_positions.Count);
                for (int i = 0; i < this.item_positions.Count; ++i)
                {
                    s.marshal(this.item_positions[i]);
                }
            }
            if (null != this.items && this.items.Count > 0)
            {
                // 2818 is 0x0B02: 0x0B is id 2 with type 3, and element type 2 is the one used
                // here for BagItem elements, each written by its own marshal.
                s.marshal2(2818).marshalUInt(this.items.Count);
                for (int i = 0; i < this.items.Count; ++i)
                {
                    s.marshal(this.items[i]);
                }
            }
            if (null != this.removed && this.removed.Count > 0)
            {
                // 3840 is 0x0F00, which is id 3, type 3 and element type 0, for the removed
                // positions.
                s.marshal2(3840).marshalUInt(this.removed.Count);
                for (int i = 0; i < this.removed.Count; ++i)
                {
                    s.marshal(this.removed[i]);
                }
            }
            // Tag 16 is id 4 with type 0 (16 >> 2 = 4), matching case 4 in unmarshal; a zero
            // version is not sent.
            if (this.bagVersion != 0)
            {
                s.marshal1(16).marshal(this.bagVersion);
            }
            if (this.pIndex != 0)
            {
                // Tag 248 is id 62 with type 0 (248 >> 2 = 62), matching case 62 in unmarshal.
                s.marshal1(248).marshal(this.pIndex);
            }

            // This byte decodes as id 0, which ends unmarshal's loop; without it the reader would
            // carry on into whatever follows in the stream.
            return s.marshal1(0);// end with 0
        }

        /// <summary>
        /// Each pass reads one head byte and splits it into type (low two bits) and id (the rest).
        /// Known ids fill fields, unknown ids are skipped by their type, and id 0 returns the
        /// stream positioned just after this message.
        /// </summary>
        public OctetsStream unmarshal(OctetsStream s)
        {
            // Gives the decoded items fresh lists; scalar fields are not cleared here, so
            // bagVersion and pIndex keep their old values when the stream omits them.
            init();
            int _id;
            int _type;
            int _size_;
            for (; ; )
            {
                var __head = s.unmarshalUInt1();
                _type = (__head & 0x03);
                _id = __head >> 2;

                switch (_id)
                {
                    case 0:
                        return s;
                    case 1:
                        this.item_positions.Clear();
                        // A list field must arrive with type 3. Any other type is skipped as a
                        // plain value, and the list stays empty.
                        if (_type != 3)
                        {
                            s.unmarshalSkipVar(_type);
                            break;
                        }
                        // The second byte of a list tag holds the element type.
                        _type = s.unmarshalUInt1();
                        // Any bits above the low three mark a form this reader does not decode, so
                        // the whole field is skipped with unmarshalSkipVarSub.
                        if ((_type >> 3) != 0)
                        {
                            s.unmarshalSkipVarSub(_type);
                            break;
                        }
                        _type &= 0x07;
                        // The element count follows the two tag bytes.
                        _size_ = s.unmarshalUInt(); // 第一字节已经读取
                        // Caps the up-front reservation at 65536, so a huge or corrupt count
                        // cannot force one giant allocation. The loop still reads all _size_
                        // elements: a count of 100000 reserves 65536 slots and the list grows once
                        // the 65537th element is added.
                        this.item_positions.Capacity = (_size_ < 65536 ? _size_ : 65536);
                        while (_size_-- > 0)
                        {
                            // Each int is decoded according to the element type taken from the
                            // second tag byte.
                            this.item_positions.Add(s.unmarshalIntKV(_type));
                        }
                        break;
                    case 2:
                        this.items.Clear();
                        if (_type != 3)
                        {
                            s.unmarshalSkipVar(_type);
                            break;
                        }
                        _type = s.unmarshalUInt1();
                        if ((_type >> 3) != 0)
                        {
                            s.unmarshalSkipVarSub(_type);
                            break;
                        }
                        _type &= 0x07;
                        _size_ = s.unmarshalUInt(); // 第一字节已经读取
                        this.items.Capacity = (_size_ < 65536 ? _size_ : 65536);
                        while (_size_-- > 0)
                        {
                            // BagItem.create() supplies a new instance for every element, so no
                            // two decoded entries share an object.
                            this.items.Add(s.unmarshalBeanKV(BagItem.create(), _type));
                        }
                        break;
                    case 3:
                        this.removed.Clear();
                        if (_type != 3)
                        {
                            s.unmarshalSkipVar(_type);
                            break;
                        }
                        _type = s.unmarshalUInt1();
                        if ((_type >> 3) != 0)
                        {
                            s.unmarshalSkipVarSub(_type);
                            break;
                        }
                        _type &= 0x07;
                        _size_ = s.unmarshalUInt(); // 第一字节已经读取
                        this.removed.Capacity = (_size_ < 65536 ? _size_ : 65536);
                        while (_size_-- > 0)
                        {
                            this.removed.Add(s.unmarshalIntKV(_type));
                        }
                        break;
                    case 4:
                        // The wire type from the head byte tells unmarshalInt how the number was
                        // written.
                        this.bagVersion = s.unmarshalInt(_type);
                        break;
                    case 62:
                        this.pIndex = s.unmarshalInt(_type);
                        break;
                    // Skipping by wire type steps over any field this class has no case for
                    // without losing its place in the stream.
                    default:
                        s.unmarshalSkipVar(_type);
                        break;
                }
            }
        }
    }
}

namespace LanraRel.Bean
{
    /*
     * 通知角色外装改变
appearanceVersion： 外形版本号
equip_positions： equip_positions
equips： 装备改变
removed： 装备移除
     */
    public class ChangedRoleEquip : IBean
    {
        /// <summary>
        /// Same wire layout as ChangedRoleBag; field 4 carries appearanceVersion instead of
        /// bagVersion.
        /// </summary>
        public const int BEAN_TYPE = 49;
        public int pIndex;

        /*
         * equip_positions
         */
        public List<int> equip_positions;
        /*
         * 装备改变
         */
        public List<BagItem> equips;
        /*
         * 装备移除
         */
        public List<int> removed;
        /*
         * 外形版本号
         */
        public int appearanceVersion;

        /// <summary>
        /// Copies each collection into a new owned list; a null argument gives an empty list.
        /// </summary>
        public ChangedRoleEquip(ICollection<int> equip_positions, ICollection<BagItem> equips, ICollection<int> removed, int appearanceVersion)
        {
            this.equip_positions = new List<int>();
            if (null != equip_positions)
            {
                this.equip_positions.AddRange(equip_positions);
            }
            this.equips = new List<BagItem>();
            if (null != equips)
            {
                this.equips.AddRange(equips);
            }
            this.removed = new List<int>();
            if (null != removed)
            {
                this.removed.AddRange(removed);
            }
            this.appearanceVersion = appearanceVersion;
        }

        public ChangedRoleEquip()
        {
            equip_positions = new List<int>();
            equips = new List<BagItem>();
            removed = new List<int>();
        }

        /// <summary>
        /// Clears the lists in place and zeroes appearanceVersion; pIndex is kept.
        /// </summary>
        public void reset()
        {
            this.equip_positions.Clear();
            this.equips.Clear();
            this.removed.Clear();
            this.appearanceVersion = 0;
        }

        /// <summary>
        /// Refills the existing lists from b and copies appearanceVersion; pIndex is not copied.
        /// </summary>
        public void assign(ref ChangedRoleEquip b)
        {
            this.equip_positions.Clear();
            if (null != b.equip_positions)
            {
                this.equip_positions.AddRange(b.equip_positions);
            }
            this.equips.Clear();
            if (null != b.equips)
            {
                this.equips.AddRange(b.equips);
            }
            this.removed.Clear();
            if (null != b.removed)
            {
                this.removed.AddRange(b.removed);
            }
            this.appearanceVersion = b.appearanceVersion;
        }

        public int Type()
        {
            return BEAN_TYPE;
        }

        public int reType()
        {
            return 0;
        }

        public int initSize()
        {
            return 64;
        }

        public int getPIndex()
        {
            return this.pIndex;
        }

        public void setPIndex(int pIndex)
        {
            this.pIndex = pIndex;
        }

        /// <summary>
        /// Reports 256, far below ChangedRoleBag's 65536 for an identical encoding; nothing in this
        /// class checks the limit.
        /// </summary>
        public int maxSize()
        {
            return 256;
        }

        /// <summary>
        /// Replaces the lists with new instances; appearanceVersion and pIndex are left alone.
        /// </summary>
        public void init()
        {
            this.equip_positions = new List<int>();
            this.equips = new List<BagItem>();
            this.removed = new List<int>();
        }

        public static ChangedRoleEquip create()
        {
            ChangedRoleEquip bean = new ChangedRoleEquip();
            return bean;
        }

        /// <summary>
        /// Writes the same tag bytes as ChangedRoleBag.marshal: 1792, 2818 and 3840 for ids 1 to 3,
        /// 16 for id 4, 248 for id 62, then the 0 terminator.
        /// </summary>
        public OctetsStream marshal(OctetsStream s)
        {
            if (null != this.equip_positions && this.equip_positions.Count > 0)
            {
                s.marshal2(1792).marshalUInt(this.equip_positions.Count);
                for (int i = 0; i < this.equip_positions.Count; ++i)
                {
                    s.marshal(this.equip_positions[i]);
                }
            }
            if (null != this.equips && this.equips.Count > 0)
            {
                s.marshal2(2818).marshalUInt(this.equips.Count);
                for (int i = 0; i < this.equips.Count; ++i)
                {
                    s.marshal(this.equips[i]);
                }
            }
            if (null != this.removed && this.removed.Count > 0)
            {
                s.marshal2(3840).marshalUInt(this.removed.Count);
                for (int i = 0; i < this.removed.Count; ++i)
                {
                    s.marshal(this.removed[i]);
                }
            }
            if (this.appearanceVersion != 0)
            {
                s.marshal1(16).marshal(this.appearanceVersion);
            }
            if (this.pIndex != 0)
            {
                s.marshal1(248).marshal(this.pIndex);
            }

            return s.marshal1(0);// end with 0
        }

        /// <summary>
        /// The same tag loop as ChangedRoleBag.unmarshal; ids 0, 1, 2, 3, 4 and 62 are handled and
        /// everything else is skipped.
        /// </summary>
        public OctetsStream unmarshal(OctetsStream s)
        {
            init();
            int _id;
            int _type;
            int _size_;
            for (; ; )
            {
                var __head = s.unmarshalUInt1();
                _type = (__head & 0x03);
                _id = __head >> 2;

                switch (_id)
                {
                    case 0:
                        return s;
                    case 1:
                        this.equip_positions.Clear();
                        // A type other than 3 is skipped, and equip_positions stays empty.
                        if (_type != 3)
                        {
                            s.unmarshalSkipVar(_type);
                            break;
                        }
                        _type = s.unmarshalUInt1();
                        if ((_type >> 3) != 0)
                        {
                            s.unmarshalSkipVarSub(_type);
                            break;
                        }
                        _type &= 0x07;
                        _size_ = s.unmarshalUInt(); // 第一字节已经读取
                        // The reservation is capped at 65536 whatever the count says; the list
                        // still grows to hold every element read.
                        this.equip_positions.Capacity = (_size_ < 65536 ? _size_ : 65536);
                        while (_size_-- > 0)
                        {
                            this.equip_positions.Add(s.unmarshalIntKV(_type));
                        }
                        break;
                    case 2:
                        this.equips.Clear();
                        if (_type != 3)
                        {
                            s.unmarshalSkipVar(_type);
                            break;
                        }
                        _type = s.unmarshalUInt1();
                        if ((_type >> 3) != 0)
                        {
                            s.unmarshalSkipVarSub(_type);
                            break;
                        }
                        _type &= 0x07;
                        _size_ = s.unmarshalUInt(); // 第一字节已经读取
                        this.equips.Capacity = (_size_ < 65536 ? _size_ : 65536);
                        while (_size_-- > 0)
                        {
                            // Builds one new BagItem per decoded element.
                            this.equips.Add(s.unmarshalBeanKV(BagItem.create(), _type));
                        }
                        break;
                    case 3:
                        this.removed.Clear();
                        if (_type != 3)
                        {
                            s.unmarshalSkipVar(_type);
                            break;
                        }
                        _type = s.unmarshalUInt1();
                        if ((_type >> 3) != 0)
                        {
                            s.unmarshalSkipVarSub(_type);
                            break;
                        }
                        _type &= 0x07;
                        _size_ = s.unmarshalUInt(); // 第一字节已经读取
                        this.removed.Capacity = (_size_ < 65536 ? _size_ : 65536);
                        while (_size_-- > 0)
                        {
                            this.removed.Add(s.unmarshalIntKV(_type));
                        }
                        break;
                    case 4:
                        // A zero appearanceVersion is never written, so on a freshly created
                        // object its absence reads back as 0.
                        this.appearanceVersion = s.unmarshalInt(_type);
                        break;
                    case 62:
                        this.pIndex = s.unmarshalInt(_type);
                        break;
                    default:
                        s.unmarshalSkipVar(_type);
                        break;
                }
            }
        }
    }
}
