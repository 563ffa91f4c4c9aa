/*
 * Holds a reply for a territory: its id, an int id list, a FootStoneInfo list, a result code, role
 * and guild scores, an isEnter flag and refightCdSecond. It converts them to and from an
 * OctetsStream. marshal writes fields 1 to 8 in order, omitting zeros, false and null or empty
 * lists, then writes pIndex as field 62 and a closing 0 byte. unmarshal recreates both lists
 * through init, then reads tags until the 0, dispatching on the field number and skipping any
 * number it does not know. Each list is filled element by element, using an element type taken
 * from a second header byte.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace LanraRel.Bean
{
    public class GuildWarEnterTerritoryRe : IBean
    {
        public const int BEAN_TYPE = 122006;

		/// <summary>
		/// Sent as field 62 with tag 248. No constructor sets it, and reset and assign leave it
		/// unchanged.
		/// </summary>
		public int pIndex;

        public int territoryId;
        public List<int> footStoneIds;
        public List<FootStoneInfo> footStoneInfos;
        public int ret;
        public int roleScore;
        public int guildScore;
        public bool isEnter;
        public int refightCdSecond;
        /// <summary>
        /// Both collections are copied into new lists, with null giving an empty list. The
        /// FootStoneInfo objects themselves are shared with the caller.
        /// </summary>
        public GuildWarEnterTerritoryRe(int territoryId, ICollection<int> footStoneIds, ICollection<FootStoneInfo> footStoneInfos, int ret, int roleScore, int guildScore, bool isEnter, int refightCdSecond)
        {
            this.territoryId = territoryId;
            this.footStoneIds = new List<int>();
            if (footStoneIds != null)
            {
                this.footStoneIds.AddRange(footStoneIds);
            }
            this.footStoneInfos = new List<FootStoneInfo>();
            if (footStoneInfos != null)
            {
                this.footStoneInfos.AddRange(footStoneInfos);
            }
            this.ret = ret;
            this.roleScore = roleScore;
            this.guildScore = guildScore;
            this.isEnter = isEnter;
            this.refightCdSecond = refightCdSecond;
        }
        public GuildWarEnterTerritoryRe()
        {
            footStoneIds = new List<int>();
            footStoneInfos = new List<FootStoneInfo>();
        }

        /// <summary>
        /// Empties both lists in place rather than replacing them, so any other holder of those
        /// list objects sees them cleared. pIndex is kept.
        /// </summary>
        public void reset()
        {
            territoryId = 0;
            footStoneIds.Clear();
            footStoneInfos.Clear();
            ret = 0;
            roleScore = 0;
            guildScore = 0;
            isEnter = false;
            refightCdSecond = 0;
        }

        /// <summary>
        /// Refills this object's lists from b's elements. FootStoneInfo entries become shared
        /// between the two beans, and a null list in b leaves the matching list here empty.
        /// </summary>
        public void assign(ref GuildWarEnterTerritoryRe b)
        {
            territoryId = b.territoryId;
            footStoneIds.Clear();
            if (b.footStoneIds != null)
            {
                footStoneIds.AddRange(b.footStoneIds);
            }
            footStoneInfos.Clear();
            if (b.footStoneInfos != null)
            {
                footStoneInfos.AddRange(b.footStoneInfos);
            }
            ret = b.ret;
            roleScore = b.roleScore;
            guildScore = b.guildScore;
            isEnter = b.isEnter;
            refightCdSecond = b.refightCdSecond;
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

		/// <summary>
		/// Returns 20 * 1024 = 20480.
		/// </summary>
		public int maxSize()
		{
			return 20 * 1024;
		}

        /// <summary>
        /// New list instances replace the old ones, so lists handed out before a decode keep their
        /// contents.
        /// </summary>
        public void init()
        {
            footStoneIds = new List<int>();
            footStoneInfos = new List<FootStoneInfo>();
        }

        public static GuildWarEnterTerritoryRe create()
        {
            GuildWarEnterTerritoryRe b = new GuildWarEnterTerritoryRe();
            return b;
        }

        /// <summary>
        /// Worked tags: territoryId is field 1, giving 4; ret is field 4, giving 16;
        /// refightCdSecond is field 8, giving 32. Each is followed by its value.
        /// </summary>
        public OctetsStream marshal(OctetsStream os)
        {
            if (this.territoryId != 0)
            {
                os.marshal1(4).marshal(this.territoryId);
            }
            if (this.footStoneIds != null && this.footStoneIds.Count > 0)
            {
                // 2816 is 0x0B00: 0x0B = 2 << 2 | 3 marks field 2 as a collection, and 0x00 is the
                // element type the reader passes to unmarshalIntKV. The count and the ids follow.
                os.marshal2(2816).marshalUInt(this.footStoneIds.Count);
                for (int i = 0; i < this.footStoneIds.Count; i++)
                {
                    os.marshal(this.footStoneIds[i]);
                }
            }
            if (this.footStoneInfos != null && this.footStoneInfos.Count > 0)
            {
                // 3842 is 0x0F02: field 3 as a collection, with element type 2 for the
                // FootStoneInfo beans, each written by its own marshal.
                os.marshal2(3842).marshalUInt(this.footStoneInfos.Count);
                for (int i = 0; i < this.footStoneInfos.Count; i++)
                {
                    os.marshal(this.footStoneInfos[i]);
                }
            }
            if (this.ret != 0)
            {
                os.marshal1(16).marshal(this.ret);
            }
            if (this.roleScore != 0)
            {
                os.marshal1(20).marshal(this.roleScore);
            }
            if (this.guildScore != 0)
            {
                os.marshal1(24).marshal(this.guildScore);
            }
            if (this.isEnter == true)
            {
                // Tag 28 is field 7 with type 0, followed by the byte 1. A false isEnter writes
                // nothing.
                os.marshal1(28).marshal1(1);
            }
            if (this.refightCdSecond != 0)
            {
                os.marshal1(32).marshal(this.refightCdSecond);
            }
            if (this.pIndex != 0)
            {
                os.marshal1(248).marshal(this.pIndex);
            }
            return os.marshal1(0);
        }

        public OctetsStream unmarshal(OctetsStream os)
        {
            // Only the lists are recreated. Scalars whose tags are missing keep the values this
            // object held before.
            this.init();
            while (true)
            {
                // For example, tag 32 yields type 0 and field 8, which is read into
                // refightCdSecond.
                int temp = os.unmarshalUInt1();
                int tag_type = temp & 0x3;

                switch (temp >> 2)
                {
                    case 0:
                        return os;
                    case 1:
                        this.territoryId = os.unmarshalInt(tag_type);
                        break;
                    case 2:
                    {
                        this.footStoneIds.Clear();
                        // A list must arrive with type 3. Otherwise its value is skipped and the
                        // list stays empty.
                        if (tag_type != 3)
                        {
                            os.unmarshalSkipVar(tag_type);
                            break;
                        }
                        tag_type = os.unmarshalUInt1();
                        // The second byte's low three bits are the element type. A value of 8 or
                        // more skips the whole field.
                        if ((tag_type >> 3) != 0)
                        {
                            os.unmarshalSkipVarSub(tag_type);
                            break;
                        }
                        tag_type &= 0x7;
                        int size = os.unmarshalUInt();
                        // Initial capacity is capped at 65536 no matter how large the count is.
                        // The loop still adds every counted id, so the list grows beyond the cap
                        // when needed.
                        this.footStoneIds.Capacity = size < (1 << 16) ? size : (1 << 16);
                        while (size > 0)
                        {
                            this.footStoneIds.Add(os.unmarshalIntKV(tag_type));
                            --size;
                        }
                        break;
                    }
                    case 3:
                    {
                        this.footStoneInfos.Clear();
                        if (tag_type != 3)
                        {
                            os.unmarshalSkipVar(tag_type);
                            break;
                        }
                        tag_type = os.unmarshalUInt1();
                        if ((tag_type >> 3) != 0)
                        {
                            os.unmarshalSkipVarSub(tag_type);
                            break;
                        }
                        tag_type &= 0x7;
                        int size = os.unmarshalUInt();
                        this.footStoneInfos.Capacity = size < (1 << 16) ? size : (1 << 16);
                        while (size > 0)
                        {
                            // Each FootStoneInfo is decoded into a fresh instance from create(),
                            // using the element type from the second byte.
                            this.footStoneInfos.Add(os.unmarshalBeanKV(FootStoneInfo.create(), tag_type));
                            --size;
                        }
                        break;
                    }
                    case 4:
                        this.ret = os.unmarshalInt(tag_type);
                        break;
                    case 5:
                        this.roleScore = os.unmarshalInt(tag_type);
                        break;
                    case 6:
                        this.guildScore = os.unmarshalInt(tag_type);
                        break;
                    case 7:
                        // Any non-zero value decodes as true.
                        this.isEnter = (os.unmarshalInt(tag_type) == 0 ? false : true);
                        break;
                    case 8:
                        this.refightCdSecond = os.unmarshalInt(tag_type);
                        break;
                    case 62:
                        this.pIndex = os.unmarshalInt(tag_type);
                        break;
                    // Field numbers with no case, such as 9 through 61, are skipped by their type
                    // bits.
                    default:
                        os.unmarshalSkipVar(tag_type);
                        break;
                }
            }
        }
    }
}
