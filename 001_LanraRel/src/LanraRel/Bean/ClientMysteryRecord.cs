/*
 * Holds a role, a millisecond time value and a bag item as one record, and converts it to and from
 * a tagged byte stream. Each written entry starts with a one-byte tag: the low two bits give the
 * value kind and the upper bits give the field number. Zero values are left out, and so are nested
 * beans that add fewer than 3 bytes; a zero tag ends the record. unmarshal reads tags until that
 * zero, sends known field numbers to their fields and skips the rest, so the stream must be
 * positioned at the record's first tag.
 */
namespace LanraRel.Bean
{
    using LanraRel;
    using System;

    public class ClientMysteryRecord : IBean
    {
        /// <summary>
        /// Same number that Type() returns; the two must stay equal.
        /// </summary>
        public const int BEAN_TYPE = 0x56d6;
        /// <summary>
        /// Goes on the wire as field 62 and is written only when nonzero.
        /// </summary>
        public int pIndex;
        public RoleInfo roleInfo;
        /// <summary>
        /// Field 2 on the wire, kind 0.
        /// </summary>
        public long timeMs;
        public BagItem bagItem;

        /// <summary>
        /// The roleInfo, timeMs and bagItem arguments are stored as given.
        /// </summary>
        public ClientMysteryRecord(RoleInfo roleInfo, long timeMs, BagItem bagItem)
        {
            this.roleInfo = roleInfo;
            this.timeMs = timeMs;
            this.bagItem = bagItem;
        }

        /// <summary>
        /// Both nested beans are created up front, so reset, assign and marshal call into them
        /// without null checks.
        /// </summary>
        public ClientMysteryRecord()
        {
            this.roleInfo = RoleInfo.create();
            this.bagItem = BagItem.create();
        }

        public void reset()
        {
            this.roleInfo.reset();
            this.timeMs = 0L;
            this.bagItem.reset();
        }

        /// <summary>
        /// Copies into the nested objects this record already holds, through their own assign
        /// methods, instead of taking b's references; pIndex is left as it is.
        /// </summary>
        public void assign(ref ClientMysteryRecord b)
        {
            this.roleInfo.assign(ref b.roleInfo);
            this.timeMs = b.timeMs;
            this.bagItem.assign(ref b.bagItem);
        }

        public int Type()
        {
            return 0x56d6;
        }

        public int reType()
        {
            return 0;
        }

        public int initSize()
        {
            return 0x40;
        }

        public int getPIndex()
        {
            return this.pIndex;
        }

        public void setPIndex(int pIndex)
        {
            this.pIndex = pIndex;
        }

        public int maxSize()
        {
            return 0x100;
        }

        /// <summary>
        /// Gives fresh nested beans; unmarshal calls it first so an earlier decode's nested data
        /// does not carry over.
        /// </summary>
        public void init()
        {
            this.roleInfo = RoleInfo.create();
            this.bagItem = BagItem.create();
        }

        public static ClientMysteryRecord create()
        {
            ClientMysteryRecord record = new ClientMysteryRecord();
            return record;
        }

        public OctetsStream marshal(OctetsStream s)
        {
            // Tag 6 is field 1 with kind 2 (nested bean); the start offset is kept so the whole
            // entry can be rolled back.
            int roleStart = s.size();
            this.roleInfo.marshal(s.marshal1(6));
            // Fewer than 3 new bytes means the role wrote at most one byte after the tag, for
            // example just its own terminator, so the tag and that byte are cut off.
            if ((s.size() - roleStart) < 3)
            {
                s.resize(roleStart);
            }
            // Tag 8 is field 2, kind 0; a zero time is not written at all.
            if (this.timeMs != 0)
            {
                s.marshal1(8).marshal(this.timeMs);
            }
            int itemStart = s.size();
            // Tag 0xe (14) is field 3, kind 2, with the same roll-back rule as the role.
            this.bagItem.marshal(s.marshal1(0xe));
            if ((s.size() - itemStart) < 3)
            {
                s.resize(itemStart);
            }
            if (this.pIndex != 0)
            {
                // 0xf8 is 62 << 2, so field 62 with kind 0.
                s.marshal1(0xf8).marshal(this.pIndex);
            }
            // The zero tag is where unmarshal stops.
            return s.marshal1(0);
        }

        public OctetsStream unmarshal(OctetsStream s)
        {
            this.init();
            while (true)
            {
                // Low two bits are the kind handed to the readers, the rest the field; tag 0x0e
                // gives kind 2 and field 3, the bag item.
                int tag = s.unmarshalUInt1();
                int type = tag & 3;
                switch (tag >> 2)
                {
                    case 0:
                        return s;

                    case 1:
                        s.unmarshalBean(this.roleInfo, type);
                        break;

                    case 2:
                        this.timeMs = s.unmarshalLong(type);
                        break;

                    case 3:
                        s.unmarshalBean(this.bagItem, type);
                        break;

                    case 0x3e:
                        this.pIndex = s.unmarshalInt(type);
                        break;

                    default:
                        // Unknown field numbers are skipped according to their kind, so the loop
                        // keeps going until the zero tag.
                        s.unmarshalSkipVar(type);
                        break;
                }
            }
        }
    }
}
