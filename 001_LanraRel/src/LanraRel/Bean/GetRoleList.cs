/*
 * Request bean that carries nothing but the packet index. marshal writes id 62 only when pIndex is
 * non-zero and always ends with a zero byte. unmarshal loops over tag bytes, stores id 62, skips
 * any other id using its two low kind bits and returns at id 0. reset, assign and init have no
 * fields to touch.
 */
using System;
namespace LanraRel.Bean
{
public class GetRoleList : IBean
{
    public const int BEAN_TYPE = 26;
    public int pIndex;//packet index
    public GetRoleList()
    {
    }

    public void reset()
    {
    }

    public void assign(ref GetRoleList b)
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

    public static GetRoleList create()
    {
        GetRoleList o = new GetRoleList();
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
