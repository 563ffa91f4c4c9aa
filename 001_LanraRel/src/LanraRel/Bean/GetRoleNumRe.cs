/*
 * Carries a single int num, written as field 1 with kind 0 only when it is non-zero. The packet
 * index follows under id 62 when it is set, then a zero end byte. unmarshal reads tags until that
 * zero byte, and num is assigned only when field 1 is present.
 */
using System;
namespace LanraRel.Bean
{
public class GetRoleNumRe : IBean
{
    public const int BEAN_TYPE = 17;
    public int pIndex;//packet index
    ///<summary>
    /// 角色数量
    ///</summary>
    public int num;
    public GetRoleNumRe(int num)
    {
        this.num = num;
    }

    public GetRoleNumRe()
    {
    }

    public void reset()
    {
        this.num = 0;
    }

    public void assign(ref GetRoleNumRe b)
    {
        this.num = b.num;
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

    public static GetRoleNumRe create()
    {
        GetRoleNumRe o = new GetRoleNumRe();
        return o;
    }

    public OctetsStream marshal(OctetsStream os)
    {
        if (this.num != 0)
        {
            // The tag is (1 << 2) | 0 = 4. unmarshal recovers id 4 >> 2 = 1 and passes kind 4 & 3
            // = 0 to unmarshalInt.
            os.marshal1((1) << 2 | 0).marshal(this.num);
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

              this.num = os.unmarshalInt(_tt);
                break;
            case 62://idx
                pIndex = os.unmarshalInt(_tt);
                break;
            // Any id other than 0, 1 or 62 is skipped using its kind bits.
            default:
                os.unmarshalSkipVar(_tt);
                break;
            }
        }
    }
}//class end
}//namespace end
