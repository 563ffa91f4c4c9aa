/*
 * Carries a reply holding a result code, territory and foot stone ids, a defenderRid, an int id
 * list and a FootStoneInfo list, and converts it to and from an OctetsStream. marshal writes each
 * non-zero or non-empty field as a tag byte followed by its value, then a single 0 byte. The tag
 * byte is the field number shifted left two, plus an encoding type in the low two bits. unmarshal
 * reads tags in a loop until that 0, so field order on the wire does not matter and unknown
 * numbers are skipped. The constructors and init give both lists fresh instances, while reset and
 * assign clear and refill them in place.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace LanraRel.Bean
{
    public class GuildWarChangeDefenderRe : IBean
    {
        public const int BEAN_TYPE = 122031;

		/// <summary>
		/// Sent as field 62, so its tag byte is 62 &lt;&lt; 2 = 248. No constructor sets it, and
		/// reset and assign leave it unchanged, so only setPIndex and unmarshal change it.
		/// </summary>
		public int pIndex;

        public int ret;
        public int territoryId;
        public int footStoneId;
        public long defenderRid;
        public List<int> footStoneIds;
        public List<FootStoneInfo> footStoneInfos;
        /// <summary>
        /// Copies the elements of both collections into new lists, so later changes to the caller's
        /// collections do not show here. A null collection leaves an empty list.
        /// </summary>
        public GuildWarChangeDefenderRe(int ret, int territoryId, int footStoneId, long defenderRid, ICollection<int> footStoneIds, ICollection<FootStoneInfo> footStoneInfos)
        {
            this.ret = ret;
            this.territoryId = territoryId;
            this.footStoneId = footStoneId;
            this.defenderRid = defenderRid;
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
        }
        public GuildWarChangeDefenderRe()
        {
            footStoneIds = new List<int>();
            footStoneInfos = new List<FootStoneInfo>();
        }

        /// <summary>
        /// Zeroes the scalars and empties the existing lists in place, so any code holding those
        /// list objects sees them emptied; pIndex is not touched.
        /// </summary>
        public void reset()
        {
            ret = 0;
            territoryId = 0;
            footStoneId = 0;
            defenderRid = 0;
            footStoneIds.Clear();
            footStoneInfos.Clear();
        }

        /// <summary>
        /// Refills this object's own lists with b's elements, so the FootStoneInfo objects end up
        /// shared with b rather than cloned. A null list in b leaves the matching list here empty.
        /// </summary>
        public void assign(ref GuildWarChangeDefenderRe b)
        {
            ret = b.ret;
            territoryId = b.territoryId;
            footStoneId = b.footStoneId;
            defenderRid = b.defenderRid;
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
        /// Replaces both lists with new instances instead of clearing them. Because unmarshal calls
        /// this first, lists decoded earlier and kept elsewhere stay as they were.
        /// </summary>
        public void init()
        {
            footStoneIds = new List<int>();
            footStoneInfos = new List<FootStoneInfo>();
        }

        public static GuildWarChangeDefenderRe create()
        {
            GuildWarChangeDefenderRe b = new GuildWarChangeDefenderRe();
            return b;
        }

        /// <summary>
        /// Zero scalars and null or empty lists are not written at all, so a reader sees them only
        /// as missing tags. Worked tags: ret is field 1 with type 0, giving 1 &lt;&lt; 2 = 4;
        /// defenderRid is field 4, giving 16.
        /// </summary>
        public OctetsStream marshal(OctetsStream os)
        {
            if (this.ret != 0)
            {
                os.marshal1(4).marshal(this.ret);
            }
            if (this.territoryId != 0)
            {
                os.marshal1(8).marshal(this.territoryId);
            }
            if (this.footStoneId != 0)
            {
                os.marshal1(12).marshal(this.footStoneId);
            }
            if (this.defenderRid != 0)
            {
                os.marshal1(16).marshal(this.defenderRid);
            }
            if (this.footStoneIds != null && this.footStoneIds.Count > 0)
            {
                // marshal2 writes a two-byte header. 5888 is 0x1700, where 0x17 = 5 << 2 | 3 marks
                // field 5 as a collection, and 0x00 is the element type that unmarshal reads back
                // as its second byte. The element count follows, then each id.
                os.marshal2(5888).marshalUInt(this.footStoneIds.Count);
                for (int i = 0; i < this.footStoneIds.Count; i++)
                {
                    os.marshal(this.footStoneIds[i]);
                }
            }
            if (this.footStoneInfos != null && this.footStoneInfos.Count > 0)
            {
                // 6914 is 0x1B02: 0x1B = 6 << 2 | 3 marks field 6 as a collection, and 0x02 is the
                // element type for the FootStoneInfo entries, each of which is written by its own
                // marshal.
                os.marshal2(6914).marshalUInt(this.footStoneInfos.Count);
                for (int i = 0; i < this.footStoneInfos.Count; i++)
                {
                    os.marshal(this.footStoneInfos[i]);
                }
            }
            if (this.pIndex != 0)
            {
                os.marshal1(248).marshal(this.pIndex);
            }
            // The 0 tag ends the bean; unmarshal returns as soon as it reads it.
            return os.marshal1(0);
        }

        public OctetsStream unmarshal(OctetsStream os)
        {
            // init recreates only the lists. A scalar field whose tag is absent from the stream
            // keeps the value this object already held.
            this.init();
            while (true)
            {
                // The low two bits give the encoding and the rest give the field number. For
                // example, tag 16 is field 4 with type 0, which selects defenderRid.
                int temp = os.unmarshalUInt1();
                int tag_type = temp & 0x3;

                switch (temp >> 2)
                {
                    case 0:
                        return os;
                    case 1:
                        this.ret = os.unmarshalInt(tag_type);
                        break;
                    case 2:
                        this.territoryId = os.unmarshalInt(tag_type);
                        break;
                    case 3:
                        this.footStoneId = os.unmarshalInt(tag_type);
                        break;
                    case 4:
                        this.defenderRid = os.unmarshalLong(tag_type);
                        break;
                    case 5:
                    {
                        this.footStoneIds.Clear();
                        // A list field must arrive with type 3. Any other type is skipped, which
                        // leaves the list empty after the Clear above.
                        if (tag_type != 3)
                        {
                            os.unmarshalSkipVar(tag_type);
                            break;
                        }
                        tag_type = os.unmarshalUInt1();
                        // The second byte carries the element type in its low three bits. A value
                        // of 8 or more is not read as a flat list, and the whole field is skipped.
                        if ((tag_type >> 3) != 0)
                        {
                            os.unmarshalSkipVarSub(tag_type);
                            break;
                        }
                        tag_type &= 0x7;
                        int size = os.unmarshalUInt();
                        // Caps the preallocation at 65536, so a large count from the stream does
                        // not size the list up front. The loop still reads every counted element
                        // and grows the list past the cap: a count of 100000 starts at capacity
                        // 65536 and ends with 100000 ids.
                        this.footStoneIds.Capacity = size < (1 << 16) ? size : (1 << 16);
                        while (size > 0)
                        {
                            this.footStoneIds.Add(os.unmarshalIntKV(tag_type));
                            --size;
                        }
                        break;
                    }
                    case 6:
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
                            // Each element is decoded into a fresh instance from
                            // FootStoneInfo.create(), using the element type taken from the second
                            // byte.
                            this.footStoneInfos.Add(os.unmarshalBeanKV(FootStoneInfo.create(), tag_type));
                            --size;
                        }
                        break;
                    }
                    case 62:
                        this.pIndex = os.unmarshalInt(tag_type);
                        break;
                    // Field numbers that have no case here, such as 7 through 61, have their value
                    // skipped, so decoding continues with the next tag.
                    default:
                        os.unmarshalSkipVar(tag_type);
                        break;
                }
            }
        }
    }
}
