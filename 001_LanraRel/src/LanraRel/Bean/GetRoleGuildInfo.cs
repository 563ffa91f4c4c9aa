/*
 * Request bean with no payload fields. marshal writes only the packet index under id 62 when it is
 * non-zero, then the zero end byte. unmarshal reads tags until that zero byte, stores id 62 and
 * skips every other id using its low two kind bits. reset, assign and init have nothing to clear
 * or copy.
 */
using System;
namespace LanraRel.Bean
{
public class GetRoleGuildInfo : IBean
{
    public const int BEAN_TYPE = 317;
    public int pIndex;//packet index
    public GetRoleGuildInfo()
    {
    }

    public void reset()
    {
    }

    public void assign(ref GetRoleGuildInfo b)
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
        return 1024;
    }

    public void init()
    {
    }

    public static GetRoleGuildInfo create()
    {
        GetRoleGuildInfo o = new GetRoleGuildInfo();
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
