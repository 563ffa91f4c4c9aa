/*
 * Holds a rid, a territory id, a list of GetOtherRoleAppearenceInfoRe beans and an isEnter flag,
 * and encodes them on an OctetsStream as tagged fields followed by a 0 byte. marshal skips zero
 * scalars, a false flag and a null or empty list. unmarshal first gives the list a fresh instance
 * through init, then fills fields by tag in any order. The nested beans are written with their own
 * marshal and read back into new instances from GetOtherRoleAppearenceInfoRe.create().
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace LanraRel.Bean
{
    public class GuildWarEnterTerritory : IBean
    {
        public const int BEAN_TYPE = 122005;

		/// <summary>
		/// Sent as field 62 (tag 248). No constructor sets it, and reset and assign leave it alone.
		/// </summary>
		public int pIndex;

        public long rid;
        public int territoryId;
        public List<GetOtherRoleAppearenceInfoRe> roleDetailInfo;
        public bool isEnter;
        /// <summary>
        /// Copies the given beans into a new list, so the list object is this bean's own while the
        /// beans inside are shared. A null collection gives an empty list.
        /// </summary>
        public GuildWarEnterTerritory(long rid, int territoryId, ICollection<GetOtherRoleAppearenceInfoRe> roleDetailInfo, bool isEnter)
        {
            this.rid = rid;
            this.territoryId = territoryId;
            this.roleDetailInfo = new List<GetOtherRoleAppearenceInfoRe>();
            if (roleDetailInfo != null)
            {
                this.roleDetailInfo.AddRange(roleDetailInfo);
            }
            this.isEnter = isEnter;
        }
        public GuildWarEnterTerritory()
        {
            roleDetailInfo = new List<GetOtherRoleAppearenceInfoRe>();
        }

        /// <summary>
        /// Clears the existing list in place, so roleDetailInfo must not be null at this point.
        /// </summary>
        public void reset()
        {
            rid = 0;
            territoryId = 0;
            roleDetailInfo.Clear();
            isEnter = false;
        }

        /// <summary>
        /// The nested beans are shared with b, not cloned. A null list in b leaves this list empty.
        /// </summary>
        public void assign(ref GuildWarEnterTerritory b)
        {
            rid = b.rid;
            territoryId = b.territoryId;
            roleDetailInfo.Clear();
            if (b.roleDetailInfo != null)
            {
                roleDetailInfo.AddRange(b.roleDetailInfo);
            }
            isEnter = b.isEnter;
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
			return pIndex;
		}

		public void setPIndex(int pIndex)
		{
			this.pIndex = pIndex;
		}

		public int maxSize()
		{
			return 256;
		}

        /// <summary>
        /// Gives roleDetailInfo a new list before decoding. rid, territoryId and isEnter are not
        /// reset here.
        /// </summary>
        public void init()
        {
            roleDetailInfo = new List<GetOtherRoleAppearenceInfoRe>();
        }

        public static GuildWarEnterTerritory create()
        {
            GuildWarEnterTerritory b = new GuildWarEnterTerritory();
            return b;
        }

        public OctetsStream marshal(OctetsStream os)
        {
            if (this.rid != 0)
            {
                os.marshal1(4).marshal(this.rid);
            }
            if (this.territoryId != 0)
            {
                os.marshal1(8).marshal(this.territoryId);
            }
            // 3842 is 0x0F02: 0x0F = 3 << 2 | 3 marks field 3 as a collection, and 0x02 is the
            // element type for the nested beans. The count follows, then each bean.
            if (this.roleDetailInfo != null && this.roleDetailInfo.Count > 0)
            {
                os.marshal2(3842).marshalUInt(this.roleDetailInfo.Count);
                for (int i = 0; i < this.roleDetailInfo.Count; i++)
                {
                    os.marshal(this.roleDetailInfo[i]);
                }
            }
            // Encodes the flag as tag 16 (field 4) followed by the byte 1. False is simply
            // omitted.
            if (this.isEnter == true)
            {
                os.marshal1(16).marshal1(1);
            }
            if (this.pIndex != 0)
            {
                os.marshal1(248).marshal(this.pIndex);
            }
            return os.marshal1(0);
        }

        public OctetsStream unmarshal(OctetsStream os)
        {
            this.init();
            while (true)
            {
                // The low two bits hold the encoding and the remaining bits hold the field number.
                // For example, 15 splits into type 3 and field 3, which is the list.
                int temp = os.unmarshalUInt1();
                int tag_type = temp & 0x3;

                switch (temp >> 2)
                {
                    case 0:
                        return os;
                    case 1:
                        this.rid = os.unmarshalLong(tag_type);
                        break;
                    case 2:
                        this.territoryId = os.unmarshalInt(tag_type);
                        break;
                    case 3:
                    {
                        this.roleDetailInfo.Clear();
                        // Only type 3 is accepted as a list. Anything else is skipped and leaves
                        // the list empty.
                        if (tag_type != 3)
                        {
                            os.unmarshalSkipVar(tag_type);
                            break;
                        }
                        tag_type = os.unmarshalUInt1();
                        // A second byte of 8 or more is not read as a flat list, so the whole
                        // field is skipped.
                        if ((tag_type >> 3) != 0)
                        {
                            os.unmarshalSkipVarSub(tag_type);
                            break;
                        }
                        tag_type &= 0x7;
                        int size = os.unmarshalUInt();
                        // Preallocates at most 65536 entries, however large the count; the loop
                        // then adds every counted bean, growing the list as needed.
                        this.roleDetailInfo.Capacity = size < (1 << 16) ? size : (1 << 16);
                        while (size > 0)
                        {
                            this.roleDetailInfo.Add(os.unmarshalBeanKV(GetOtherRoleAppearenceInfoRe.create(), tag_type));
                            --size;
                        }
                        break;
                    }
                    case 4:
                        // Any non-zero value decodes as true.
                        this.isEnter = (os.unmarshalInt(tag_type) == 0 ? false : true);
                        break;
                    case 62:
                        this.pIndex = os.unmarshalInt(tag_type);
                        break;
                    // Field numbers without a case are skipped by type, so decoding continues with
                    // the next tag.
                    default:
                        os.unmarshalSkipVar(tag_type);
                        break;
                }
            }
        }
    }
}
