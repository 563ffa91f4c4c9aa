/*
 * Carries a chat room: a room id, a room type, a list of int parameters and a list of MapItem
 * beans, in the tagged stream format. marshal writes the id and type as fields 1 and 2 when
 * non-zero. Each list goes out only when non-empty, behind a two-byte collection header: field 3
 * with element kind 0 for the ints, field 4 with element kind 2 for the beans. Both are followed
 * by a count and the elements. unmarshal starts from the fresh lists that init provides and reads
 * tags until a zero tag, skipping field numbers it does not know.
 */
using System;
using System.Collections.Generic;

namespace LanraRel.Bean
{
    public class ChatRoom : IBean
    {
        public const int BEAN_TYPE = 626;

        /// <summary>
        /// reset and assign leave pIndex alone; only setPIndex and field 62 change it.
        /// </summary>
        public int pIndex;

        public long roomId;

        public int roomType;

        public List<int> parms;

        public List<MapItem> mapItem;

        public ChatRoom(long roomId, int roomType, ICollection<int> parms, ICollection<MapItem> mapItem)
        {

            this.roomId = roomId;
            this.roomType = roomType;
            if (parms != null)
            {
                // The parms collection is copied into a new list, so the caller's later changes do
                // not reach it.
                this.parms = new List<int>(parms);
            }
            else
            {
                this.parms = new List<int>();
            }
            if (mapItem != null)
            {
                // The MapItem list is new, but the MapItem objects are shared with the caller's
                // collection.
                this.mapItem = new List<MapItem>(mapItem);
            }
            else
            {
                this.mapItem = new List<MapItem>();
            }
        }
        public ChatRoom()
        {
            parms = new List<int>();
            mapItem = new List<MapItem>();
        }

        public void reset()
        {
            roomId = 0L;
            roomType = 0;
            // Both lists are cleared in place, so other holders of the same lists see them
            // emptied.
            parms.Clear();
            mapItem.Clear();
        }

        public void assign(ref ChatRoom b)
        {
            roomId = b.roomId;
            roomType = b.roomType;
            // Ints are copied by value, while mapItem ends up holding the same MapItem instances
            // as b; pIndex is not copied.
            parms.Clear();
            if (b.parms != null)
            {
                parms.AddRange(b.parms);
            }
            mapItem.Clear();
            if (b.mapItem != null)
            {
                mapItem.AddRange(b.mapItem);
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
            return 2 * 32;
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
            return 8 * 32;
        }

        public void init()
        {
            // init allocates new lists, so lists obtained before unmarshal keep their contents.
            parms = new List<int>();
            mapItem = new List<MapItem>();
        }

        public static ChatRoom create()
        {
            ChatRoom me = new ChatRoom();
            return me;
        }

        public OctetsStream marshal(OctetsStream s)
        {
            // Tag 4 * 1 + 0 = 4 marks field 1, read back as a long.
            if (roomId != 0L)
                s.marshal1(4 * 1 + 0).marshal(roomId);
            // Tag 4 * 2 + 0 = 8 marks field 2, read back as an int.
            if (roomType != 0)
                s.marshal1(4 * 2 + 0).marshal(roomType);
            if (parms != null && parms.Count > 0)
            {
                // 4 * 960 + 0 = 3840 = 0x0F00. Its high byte gives field 15 >> 2 = 3 with
                // collection kind 15 & 3 = 3, and its low byte gives element kind 0 for the ints.
                s.marshal2(4 * 960 + 0).marshalUInt(parms.Count);
                for (int i = 0; i < parms.Count; ++i)
                    s.marshal(parms[i]);
            }
            if (mapItem != null && mapItem.Count > 0)
            {
                // 4 * 1216 + 2 = 4866 = 0x1302. Its high byte gives field 19 >> 2 = 4 with
                // collection kind 19 & 3 = 3, and its low byte gives element kind 2 for the
                // MapItem beans.
                s.marshal2(4 * 1216 + 2).marshalUInt(mapItem.Count);
                for (int i = 0; i < mapItem.Count; ++i)
                    s.marshal(mapItem[i]);
            }
            if (pIndex != 0)
                s.marshal1(4 * 62 + 0).marshal(pIndex);
            // The zero tag ends the room; with zero ids and empty lists this byte is the whole
            // output.
            return s.marshal1(0);
        }

        public OctetsStream unmarshal(OctetsStream s)
        {
            init();
            for (; ; )
            {
                int i = s.unmarshalUInt1();
                int c = i & 3;
                switch (i >> 2)
                {
                    case 0:
                        return s;
                    case 1:
                        // Field 1 is read with unmarshalLong, matching the long roomId.
                        roomId = s.unmarshalLong(c);
                        break;
                    case 2:
                        roomType = s.unmarshalInt(c);
                        break;
                    case 3:
                        {
                            // Clearing first means a repeated field 3 replaces the list, and a
                            // field that is skipped below leaves it empty.
                            parms.Clear();
                            // Only kind 3 is read as a list; any other kind is skipped as a single
                            // value.
                            if (c != 3)
                            {
                                s.unmarshalSkipVar(c);
                                break;
                            }
                            c = s.unmarshalUInt1();
                            // A second header byte with any bit above the low three set is skipped
                            // through unmarshalSkipVarSub.
                            if (c >> 3 != 0)
                            {
                                s.unmarshalSkipVarSub(c);
                                break;
                            }
                            c &= 7;
                            int n = s.unmarshalUInt();
                            // The capacity reserved up front is capped: a count of 4 reserves 4,
                            // while a count of 90000 reserves 65536 and the list grows further
                            // during the loop.
                            parms.Capacity = n < 65536 ? n : 65536;
                            for (; n > 0; --n)
                                parms.Add(s.unmarshalIntKV(c));
                            break;
                        }
                    case 4:
                        {
                            // Same handling for field 4: clear, check for kind 3, then read the
                            // sub-header.
                            mapItem.Clear();
                            if (c != 3)
                            {
                                s.unmarshalSkipVar(c);
                                break;
                            }
                            c = s.unmarshalUInt1();
                            if (c >> 3 != 0)
                            {
                                s.unmarshalSkipVarSub(c);
                                break;
                            }
                            c &= 7;
                            int n = s.unmarshalUInt();
                            // The same 65536 cap applies to the number of MapItem slots reserved.
                            mapItem.Capacity = n < 65536 ? n : 65536;
                            for (; n > 0; --n)
                                mapItem.Add(s.unmarshalBeanKV(MapItem.create(), c));
                            break;
                        }
                    // Field numbers 5 to 61 are unknown here and are skipped by kind.
                    case 5:
                    case 6:
                    case 7:
                    case 8:
                    case 9:
                    case 10:
                    case 11:
                    case 12:
                    case 13:
                    case 14:
                    case 15:
                    case 16:
                    case 17:
                    case 18:
                    case 19:
                    case 20:
                    case 21:
                    case 22:
                    case 23:
                    case 24:
                    case 25:
                    case 26:
                    case 27:
                    case 28:
                    case 29:
                    case 30:
                    case 31:
                    case 32:
                    case 33:
                    case 34:
                    case 35:
                    case 36:
                    case 37:
                    case 38:
                    case 39:
                    case 40:
                    case 41:
                    case 42:
                    case 43:
                    case 44:
                    case 45:
                    case 46:
                    case 47:
                    case 48:
                    case 49:
                    case 50:
                    case 51:
                    case 52:
                    case 53:
                    case 54:
                    case 55:
                    case 56:
                    case 57:
                    case 58:
                    case 59:
                    case 60:
                    case 61:
                        {
                            s.unmarshalSkipVar(c);
                            break;
                        }
                    case 62:
                        pIndex = s.unmarshalInt(c);
                        break;
                    // Field numbers above 62 are skipped the same way.
                    default:
                        {
                            s.unmarshalSkipVar(c);
                            break;
                        }
                }

            }
        }
    }
}
