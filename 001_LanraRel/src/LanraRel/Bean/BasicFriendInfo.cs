/*
 * Holds one friend entry and converts it to and from an OctetsStream as a sequence of tagged
 * fields. Each header packs a field id above a two-bit wire type (id << 2 | type). marshal writes
 * a header and value only for a nonzero scalar, a non-empty name or a non-empty list, then pIndex
 * under id 62, then a zero header that ends the bean. unmarshal reads headers until it meets that
 * zero and stores each value in the field its id names. The constructors, init, reset and assign
 * keep name non-null and both lists allocated, and marshal depends on that.
 */
namespace LanraRel.Bean
{
    using System.Collections.Generic;
    using Unique;

    public class BasicFriendInfo : IBean
    {
        /// <summary>
        /// Same number that Type returns, written there as 0xe9; keep the two equal.
        /// </summary>
        public const int BEAN_TYPE = 233;
        /// <summary>
        /// Sent under field id 62 (header 0xf8) by marshal and read back by case 0x3e in unmarshal;
        /// reset and assign leave it unchanged.
        /// </summary>
        public int pIndex;
        public long rid;
        public int isboth;
        public int level;
        public string name;
        public int isOnline;
        public int lookId;
        public int roleGender;
        public int roleCarrer;
        public long combatPower;
        public int viplevel;
        /// <summary>
        /// Sent as field 11 with element kind 0, so each entry is a plain int with no header of its
        /// own.
        /// </summary>
        public List<int> roomTypes;
        /// <summary>
        /// Sent as field 12, encoded the same way as roomTypes.
        /// </summary>
        public List<int> restFightTimes;
        public int mapLayer;
        public long lastTimeMS;
        public int maxTeamFamStage;

        /// <summary>
        /// The two collections are copied into new lists, so later changes to the caller's
        /// collections do not show here. A null name becomes empty and a null collection becomes an
        /// empty list.
        /// </summary>
        public BasicFriendInfo(long rid, int isboth, int level, string name, int isOnline, int lookId, int roleGender, int roleCarrer, long combatPower, int viplevel, ICollection<int> roomTypes, ICollection<int> restFightTimes, int mapLayer, long lastTimeMS, int maxTeamFamStage)
        {
            this.rid = rid;
            this.isboth = isboth;
            this.level = level;
            this.name = (name == null) ? string.Empty : name;
            this.isOnline = isOnline;
            this.lookId = lookId;
            this.roleGender = roleGender;
            this.roleCarrer = roleCarrer;
            this.combatPower = combatPower;
            this.viplevel = viplevel;
            this.roomTypes = new List<int>();
            if (roomTypes != null)
            {
                this.roomTypes.AddRange(roomTypes);
            }
            this.restFightTimes = new List<int>();
            if (restFightTimes != null)
            {
                this.restFightTimes.AddRange(restFightTimes);
            }
            this.mapLayer = mapLayer;
            this.lastTimeMS = lastTimeMS;
            this.maxTeamFamStage = maxTeamFamStage;
        }

        /// <summary>
        /// Used by create; leaves scalars at zero but sets up name and both lists so that marshal
        /// can read them.
        /// </summary>
        public BasicFriendInfo()
        {
            this.name = string.Empty;
            this.roomTypes = new List<int>();
            this.restFightTimes = new List<int>();
        }

        /// <summary>
        /// Zeroes the scalars and clears the existing lists in place rather than replacing them, so
        /// any code still holding those list objects sees them emptied; pIndex is not reset.
        /// </summary>
        public void reset()
        {
            this.rid = 0L;
            this.isboth = 0;
            this.level = 0;
            this.name = string.Empty;
            this.isOnline = 0;
            this.lookId = 0;
            this.roleGender = 0;
            this.roleCarrer = 0;
            this.combatPower = 0L;
            this.viplevel = 0;
            this.roomTypes.Clear();
            this.restFightTimes.Clear();
            this.mapLayer = 0;
            this.lastTimeMS = 0L;
            this.maxTeamFamStage = 0;
        }

        /// <summary>
        /// Copies every field except pIndex. Both lists are cleared and refilled with b's elements
        /// instead of being shared with b, and a null name or list on b ends up empty here.
        /// </summary>
        public void assign(ref BasicFriendInfo b)
        {
            this.rid = b.rid;
            this.isboth = b.isboth;
            this.level = b.level;
            this.name = (b.name == null) ? string.Empty : b.name;
            this.isOnline = b.isOnline;
            this.lookId = b.lookId;
            this.roleGender = b.roleGender;
            this.roleCarrer = b.roleCarrer;
            this.combatPower = b.combatPower;
            this.viplevel = b.viplevel;
            this.roomTypes.Clear();
            if (b.roomTypes != null)
            {
                this.roomTypes.AddRange(b.roomTypes);
            }
            this.restFightTimes.Clear();
            if (b.restFightTimes != null)
            {
                this.restFightTimes.AddRange(b.restFightTimes);
            }
            this.mapLayer = b.mapLayer;
            this.lastTimeMS = b.lastTimeMS;
            this.maxTeamFamStage = b.maxTeamFamStage;
        }

        public int Type()
        {
            return 0xe9;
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
        /// Replaces name and both lists with new objects instead of clearing them, so lists read
        /// earlier and passed elsewhere stay intact. Scalars are not touched, so a scalar that is
        /// absent from the stream keeps the value this object already held.
        /// </summary>
        public void init()
        {
            this.name = string.Empty;
            this.roomTypes = new List<int>();
            this.restFightTimes = new List<int>();
        }

        public static BasicFriendInfo create()
        {
            return new BasicFriendInfo();
        }

        /// <summary>
        /// Zero values are left out. Field 1 gets header 4 (1 &lt;&lt; 2, type 0), and the string
        /// in field 4 gets 0x11 = 17 = 4 &lt;&lt; 2 | 1.
        /// </summary>
        public OctetsStream marshal(OctetsStream s)
        {
            if (this.rid != 0)
            {
                s.marshal1(4).marshal(this.rid);
            }
            if (this.isboth != 0)
            {
                s.marshal1(8).marshal(this.isboth);
            }
            if (this.level != 0)
            {
                s.marshal1(12).marshal(this.level);
            }
            // Reads name.Length without a null check and relies on every constructor and method
            // above keeping name non-null.
            if (this.name.Length > 0)
            {
                s.marshal1(0x11).marshal(this.name);
            }
            if (this.isOnline != 0)
            {
                s.marshal1(20).marshal(this.isOnline);
            }
            if (this.lookId != 0)
            {
                s.marshal1(0x18).marshal(this.lookId);
            }
            if (this.roleGender != 0)
            {
                s.marshal1(0x1c).marshal(this.roleGender);
            }
            if (this.roleCarrer != 0)
            {
                s.marshal1(0x20).marshal(this.roleCarrer);
            }
            if (this.combatPower != 0)
            {
                s.marshal1(0x24).marshal(this.combatPower);
            }
            if (this.viplevel != 0)
            {
                s.marshal1(40).marshal(this.viplevel);
            }
            if ((this.roomTypes != null) && (this.roomTypes.Count > 0))
            {
                // 0x2f00 carries the header 0x2f = 47 = 11 << 2 | 3 (a list) followed by element
                // kind 0, then the count, then each int.
                s.marshal2(0x2f00).marshalUInt(this.roomTypes.Count);
                for (int i = 0; i < this.roomTypes.Count; i++)
                {
                    s.marshal(this.roomTypes[i]);
                }
            }
            if ((this.restFightTimes != null) && (this.restFightTimes.Count > 0))
            {
                // 0x33 = 51 = 12 << 2 | 3, so this is field 12 as a list of kind 0.
                s.marshal2(0x3300).marshalUInt(this.restFightTimes.Count);
                for (int j = 0; j < this.restFightTimes.Count; j++)
                {
                    s.marshal(this.restFightTimes[j]);
                }
            }
            if (this.mapLayer != 0)
            {
                s.marshal1(0x34).marshal(this.mapLayer);
            }
            if (this.lastTimeMS != 0)
            {
                s.marshal1(0x38).marshal(this.lastTimeMS);
            }
            // 60 = 15 << 2, field 15.
            if (this.maxTeamFamStage != 0)
            {
                s.marshal1(60).marshal(this.maxTeamFamStage);
            }
            // 0xf8 = 248 = 62 << 2; id 62 is not used by any other field of this bean.
            if (this.pIndex != 0)
            {
                s.marshal1(0xf8).marshal(this.pIndex);
            }
            // The zero header (id 0), which makes the reader's case 0 return.
            s.marshal1(0);
            return s;
        }

        /// <summary>
        /// init runs first, so each read fills newly allocated lists. The loop ends only at an id-0
        /// header, and ids can arrive in any order.
        /// </summary>
        public OctetsStream unmarshal(OctetsStream s)
        {
            this.init();
            while (true)
            {
                // For example, num = 0x11 gives id 17 >> 2 = 4 (name) and type 17 & 3 = 1.
                int num = s.unmarshalUInt1();
                int type = num & 3;
                switch ((num >> 2))
                {
                    case 0:
                        return s;

                    case 1:
                        this.rid = s.unmarshalLong(type);
                        break;

                    case 2:
                        this.isboth = s.unmarshalInt(type);
                        break;

                    case 3:
                        this.level = s.unmarshalInt(type);
                        break;

                    case 4:
                        this.name = s.unmarshalString(type);
                        break;

                    case 5:
                        this.isOnline = s.unmarshalInt(type);
                        break;

                    case 6:
                        this.lookId = s.unmarshalInt(type);
                        break;

                    case 7:
                        this.roleGender = s.unmarshalInt(type);
                        break;

                    case 8:
                        this.roleCarrer = s.unmarshalInt(type);
                        break;

                    case 9:
                        this.combatPower = s.unmarshalLong(type);
                        break;

                    case 10:
                        this.viplevel = s.unmarshalInt(type);
                        break;

                    // The list is cleared first, so it ends up empty unless this header carries
                    // wire type 3. Any other type is handed to unmarshalSkipVar. With type 3, the
                    // next value is the element kind. If it has bits above the low three, it goes
                    // to unmarshalSkipVarSub. Otherwise its low three bits select how
                    // unmarshalIntKV reads each element, after the count.
                    case 11:
                        this.roomTypes.Clear();
                        if (type != 3)
                        {
                            s.unmarshalSkipVar(type);
                            break;
                        }
                        type = s.unmarshalUInt1();
                        if ((type >> 3) != 0)
                        {
                            s.unmarshalSkipVarSub(type);
                        }
                        else
                        {
                            type &= 7;
                            int i = s.unmarshalUInt();
                            // Only the preallocation is capped, at 0x10000 = 65536. A count of
                            // 100000 reserves 65536 slots, but the loop still reads all 100000
                            // elements and the list grows past that.
                            this.roomTypes.Capacity = (i < 0x10000) ? i : 0x10000;
                            for (; i > 0; i--)
                            {
                                this.roomTypes.Add(s.unmarshalIntKV(type));
                            }
                        }
                        break;

                    // Decoded exactly like case 11, into restFightTimes.
                    case 12:
                        this.restFightTimes.Clear();
                        if (type != 3)
                        {
                            s.unmarshalSkipVar(type);
                            break;
                        }
                        type = s.unmarshalUInt1();
                        if ((type >> 3) != 0)
                        {
                            s.unmarshalSkipVarSub(type);
                        }
                        else
                        {
                            type &= 7;
                            int i = s.unmarshalUInt();
                            this.restFightTimes.Capacity = (i < 0x10000) ? i : 0x10000;
                            for (; i > 0; i--)
                            {
                                this.restFightTimes.Add(s.unmarshalIntKV(type));
                            }
                        }
                        break;

                    case 13:
                        this.mapLayer = s.unmarshalInt(type);
                        break;

                    case 14:
                        this.lastTimeMS = s.unmarshalLong(type);
                        break;

                    case 15:
                        this.maxTeamFamStage = s.unmarshalInt(type);
                        break;

                    case 0x3e:
                        this.pIndex = s.unmarshalInt(type);
                        break;

                    // Ids this class does not know, such as 16 through 61, are handed to
                    // unmarshalSkipVar with their type and stored nowhere; the loop goes on.
                    default:
                        s.unmarshalSkipVar(type);
                        break;
                }
            }
        }
    }
}
