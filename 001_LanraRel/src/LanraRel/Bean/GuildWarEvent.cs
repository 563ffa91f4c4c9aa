/*
 * Holds a messageId, a list of string parms and a timeMs value, and encodes them on an
 * OctetsStream as tagged fields closed by a 0 byte. marshal writes only a non-zero messageId and
 * timeMs and a non-empty parms list, plus pIndex as field 62 when it is non-zero. unmarshal starts
 * from a new parms list and zeroed scalars, then fills whichever tags appear, in any order.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace LanraRel.Bean
{
    public class GuildWarEvent : IBean
    {
        public const int BEAN_TYPE = 122020;

		/// <summary>
		/// reset does not clear it and assign does not copy it, but unmarshal zeroes it before
		/// reading.
		/// </summary>
		public int pIndex;

        public int messageId;
        public List<string> parms;
        public long timeMs;
        /// <summary>
        /// Copies parms into a new list. A null collection leaves that list empty.
        /// </summary>
        public GuildWarEvent(int messageId, ICollection<string> parms, long timeMs)
        {
            this.messageId = messageId;
            this.parms = new List<string>();
            if (parms != null)
            {
                this.parms.AddRange(parms);
            }
            this.timeMs = timeMs;
        }
        public GuildWarEvent()
        {
            parms = new List<string>();
        }

        /// <summary>
        /// Clears parms in place, so parms must not be null here. pIndex is not touched.
        /// </summary>
        public void reset()
        {
            messageId = 0;
            parms.Clear();
            timeMs = 0;
        }

        /// <summary>
        /// Refills this object's own list with b's strings. A null list in b leaves parms empty.
        /// </summary>
        public void assign(ref GuildWarEvent b)
        {
            messageId = b.messageId;
            parms.Clear();
            if (b.parms != null)
            {
                parms.AddRange(b.parms);
            }
            timeMs = b.timeMs;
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
        /// Gives parms a new instance, so a list handed out before a decode keeps its strings.
        /// </summary>
        public void init()
        {
            parms = new List<string>();
        }

        public static GuildWarEvent create()
        {
            GuildWarEvent b = new GuildWarEvent();
            return b;
        }

        public OctetsStream marshal(OctetsStream os)
        {
            if (this.messageId != 0)
            {
                os.marshal1(4).marshal(this.messageId);
            }
            if (this.parms != null && this.parms.Count > 0)
            {
                // 2817 is 0x0B01: 0x0B = 2 << 2 | 3 marks field 2 as a collection, and 0x01 is the
                // element type that unmarshal passes to unmarshalStringKV for each string. The
                // count comes first.
                os.marshal2(2817).marshalUInt(this.parms.Count);
                for (int i = 0; i < this.parms.Count; i++)
                {
                    os.marshal(this.parms[i]);
                }
            }
            if (this.timeMs != 0)
            {
                // timeMs is field 3, so its tag byte is 12, followed by the long value.
                os.marshal1(12).marshal(this.timeMs);
            }
            if (this.pIndex != 0)
            {
                os.marshal1(248).marshal(this.pIndex);
            }
            return os.marshal1(0);
        }

        public OctetsStream unmarshal(OctetsStream os)
        {
            // Recreates parms. messageId, timeMs and pIndex are zero if they are absent from
            // the stream.
            this.init();
            this.messageId = 0;
            this.timeMs = 0;
            this.pIndex = 0;
            while (true)
            {
                int temp = os.unmarshalUInt1();
                int tag_type = temp & 0x3;

                switch (temp >> 2)
                {
                    case 0:
                        return os;
                    case 1:
                        this.messageId = os.unmarshalInt(tag_type);
                        break;
                    case 2:
                    {
                        this.parms.Clear();
                        // Only type 3 is read as a list. Any other type is skipped and leaves
                        // parms empty.
                        if (tag_type != 3)
                        {
                            os.unmarshalSkipVar(tag_type);
                            break;
                        }
                        tag_type = os.unmarshalUInt1();
                        // A second byte of 8 or more is not treated as a flat list, so the whole
                        // field is skipped.
                        if ((tag_type >> 3) != 0)
                        {
                            os.unmarshalSkipVarSub(tag_type);
                            break;
                        }
                        tag_type &= 0x7;
                        int size = os.unmarshalUInt();
                        // Preallocates at most 65536 entries. A larger count is still read in
                        // full, and the list grows as strings are added.
                        this.parms.Capacity = size < (1 << 16) ? size : (1 << 16);
                        while (size > 0)
                        {
                            this.parms.Add(os.unmarshalStringKV(tag_type));
                            --size;
                        }
                        break;
                    }
                    case 3:
                        this.timeMs = os.unmarshalLong(tag_type);
                        break;
                    case 62:
                        this.pIndex = os.unmarshalInt(tag_type);
                        break;
                    // Field numbers without a case, such as 4 through 61, have their value
                    // skipped.
                    default:
                        os.unmarshalSkipVar(tag_type);
                        break;
                }
            }
        }
    }
}
