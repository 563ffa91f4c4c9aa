/*
 * Holds a territory id, a foot stone id, a rivalRid, a restRivalHpPercent value and a rid, and
 * reads and writes them on an OctetsStream as tagged fields. marshal emits only non-zero fields,
 * each after a tag byte equal to the field number shifted left two. It then writes pIndex as field
 * 62 and a closing 0 byte. unmarshal loops over tags until that 0, assigning the fields it
 * recognises and skipping the rest.
 */
using System;

namespace LanraRel.Bean
{
    public class GuildWarCompleteFight : IBean
    {
        public const int BEAN_TYPE = 122010;

		/// <summary>
		/// Travels as field 62 with tag 248. reset does not clear it and assign does not copy it.
		/// </summary>
		public int pIndex;

        public int territoryId;
        public int footStoneId;
        public long rivalRid;
        public int restRivalHpPercent;
        public long rid;
        public GuildWarCompleteFight(int territoryId, int footStoneId, long rivalRid, int restRivalHpPercent, long rid)
        {
            this.territoryId = territoryId;
            this.footStoneId = footStoneId;
            this.rivalRid = rivalRid;
            this.restRivalHpPercent = restRivalHpPercent;
            this.rid = rid;
        }
        public GuildWarCompleteFight()
        {
        }

        public void reset()
        {
            territoryId = 0;
            footStoneId = 0;
            rivalRid = 0;
            restRivalHpPercent = 0;
            rid = 0;
        }

        public void assign(ref GuildWarCompleteFight b)
        {
            territoryId = b.territoryId;
            footStoneId = b.footStoneId;
            rivalRid = b.rivalRid;
            restRivalHpPercent = b.restRivalHpPercent;
            rid = b.rid;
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
        /// Empty because every field is a scalar. As a result, unmarshal overwrites only the fields
        /// whose tags appear and leaves the others as they were.
        /// </summary>
        public void init()
        {
        }

        public static GuildWarCompleteFight create()
        {
            GuildWarCompleteFight b = new GuildWarCompleteFight();
            return b;
        }

        /// <summary>
        /// Fields go out in field-number order, but the reader does not depend on that order.
        /// Example: restRivalHpPercent = 35 writes tag 16 (field 4) and then 35, while a value of 0
        /// writes nothing at all.
        /// </summary>
        public OctetsStream marshal(OctetsStream os)
        {
            if (this.territoryId != 0)
            {
                os.marshal1(4).marshal(this.territoryId);
            }
            if (this.footStoneId != 0)
            {
                os.marshal1(8).marshal(this.footStoneId);
            }
            if (this.rivalRid != 0)
            {
                // rivalRid and rid are longs, yet they carry the same type bits as the int fields.
                // The reader tells them apart only by field number, decoding those numbers with
                // unmarshalLong.
                os.marshal1(12).marshal(this.rivalRid);
            }
            if (this.restRivalHpPercent != 0)
            {
                os.marshal1(16).marshal(this.restRivalHpPercent);
            }
            if (this.rid != 0)
            {
                os.marshal1(20).marshal(this.rid);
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
                // Tag byte 20, for example, splits into type 20 & 3 = 0 and field 20 >> 2 = 5,
                // which selects rid.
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
                        this.footStoneId = os.unmarshalInt(tag_type);
                        break;
                    case 3:
                        this.rivalRid = os.unmarshalLong(tag_type);
                        break;
                    case 4:
                        this.restRivalHpPercent = os.unmarshalInt(tag_type);
                        break;
                    case 5:
                        this.rid = os.unmarshalLong(tag_type);
                        break;
                    case 62:
                        this.pIndex = os.unmarshalInt(tag_type);
                        break;
                    // Any field number without a case has its value skipped by its type bits, so
                    // the loop can reach the closing 0.
                    default:
                        os.unmarshalSkipVar(tag_type);
                        break;
                }
            }
        }
    }
}
