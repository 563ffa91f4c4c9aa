/*
 * Carries a list of RoomRoleInfo beans, encoded as field 1 with kind 3. The field is a two-byte
 * header, an element count, then each bean in order, followed by the optional packet index and a
 * zero end byte. unmarshal rebuilds the list from new RoomRoleInfo instances after init() has
 * replaced it with a new empty list.
 */
using System;
using System.Collections.Generic;
namespace LanraRel.Bean
{
public class GetRoomRoleInfoRe : IBean
{
    public const int BEAN_TYPE = 120053;
    public int pIndex;//packet index
    public List<RoomRoleInfo> roomRoleInfos;
    public GetRoomRoleInfoRe(ICollection<RoomRoleInfo> roomRoleInfos)
    {
        this.roomRoleInfos = new List<RoomRoleInfo>();
        // A null collection leaves the list empty instead of failing.
        if (roomRoleInfos != null) this.roomRoleInfos.AddRange(roomRoleInfos);
    }

    public GetRoomRoleInfoRe()
    {
        this.roomRoleInfos = new List<RoomRoleInfo>();
    }

    public void reset()
    {
        this.roomRoleInfos.Clear();
    }

    public void assign(ref GetRoomRoleInfoRe b)
    {
        this.roomRoleInfos.Clear();
        // Clears and then refills, so this object keeps its own list instance. A null list in b
        // leaves it empty.
        if (b.roomRoleInfos != null) this.roomRoleInfos.AddRange(b.roomRoleInfos);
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

    public void init()
    {
        this.roomRoleInfos = new List<RoomRoleInfo>();
    }

    public static GetRoomRoleInfoRe create()
    {
        GetRoomRoleInfoRe o = new GetRoomRoleInfoRe();
        return o;
    }

    public OctetsStream marshal(OctetsStream os)
    {
        if (this.roomRoleInfos != null && this.roomRoleInfos.Count > 0)
        {
            // The header is ((1 << 2) | 3) << 8 | 2 = 0x0702, which is tag byte 7 followed by
            // sub-type 2. The count follows, then each bean.
            os.marshal2(((1) << 2 | 3) << 8 | 2).marshalUInt(this.roomRoleInfos.Count);
            for (int _i_ = 0; _i_ < this.roomRoleInfos.Count; _i_++)
            {
                os.marshal(this.roomRoleInfos[_i_]);
            }
        }
        if (pIndex != 0)
        {
            os.marshal1(62 << 2).marshal(pIndex);
        }
        return os.marshal1(0);
    }

    public OctetsStream unmarshal(OctetsStream os)
    {
        init();
        while (true)
        {
            int _t = os.unmarshalUInt1();
            int _tt = _t & 3;
            switch (_t >> 2)
            {
            case 0://end tag
                return os;
            case 1:
                // Clearing first makes a repeated field 1 replace the earlier elements instead of
                // appending to them.
                this.roomRoleInfos.Clear();
                if (_tt != 3)
                {
                    os.unmarshalSkipVar(_tt);
                    break;
                }
                _tt = os.unmarshalUInt1();
                // If the sub-type byte has any bit above the low three set, the field is skipped
                // with unmarshalSkipVarSub and the list stays empty.
                if ((_tt >> 3) != 0)
                {
                    os.unmarshalSkipVarSub(_tt);
                    break;
                }

                _tt &= 7;
                {
                    int _c_ = os.unmarshalUInt();
                    // Capacity is capped at 65536 against large counts, but the loop still reads
                    // every counted element.
                    this.roomRoleInfos.Capacity = _c_ < 65536 ? _c_ : 65536;
                    for (; _c_ > 0; _c_--)
                    {
                        // Each element is read into a new instance from RoomRoleInfo.create(),
                        // using the low three sub-type bits as its kind.
                        this.roomRoleInfos.Add(os.unmarshalBeanKV(RoomRoleInfo.create(), _tt));
                    }
                }
                break;
            case 62://idx
                pIndex = os.unmarshalInt(_tt);
                break;
            default:
                os.unmarshalSkipVar(_tt);
                break;
            }
        }
    }
}//class end
}//namespace end
