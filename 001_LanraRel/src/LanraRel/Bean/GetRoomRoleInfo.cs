/*
 * Empty request bean whose only wire content is the optional packet index under id 62 and the
 * closing zero byte. unmarshal loops over tag bytes, keeps id 62, skips any other id using its low
 * two kind bits and stops at id 0. When pIndex is zero, marshal emits just that single zero byte.
 */
using System;
namespace LanraRel.Bean
{
public class GetRoomRoleInfo : IBean
{
    public const int BEAN_TYPE = 120052;
    public int pIndex;//packet index
    public GetRoomRoleInfo()
    {
    }

    public void reset()
    {
    }

    public void assign(ref GetRoomRoleInfo b)
    {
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
    }

    public static GetRoomRoleInfo create()
    {
        GetRoomRoleInfo o = new GetRoomRoleInfo();
        return o;
    }

    public OctetsStream marshal(OctetsStream os)
    {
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
