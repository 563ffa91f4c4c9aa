/*
 * Carries one username string, kept non-null, and encodes it as field 1 with kind 1. The optional
 * packet index and a zero end byte follow. unmarshal resets username through init, then reads tags
 * until id 0.
 */
using System;
namespace LanraRel.Bean
{
public class GetRoleNum : IBean
{
    public const int BEAN_TYPE = 16;
    public int pIndex;//packet index
    /// <summary>
    /// username != null.
    /// </summary>
    public string username;
    /// <summary>
    /// username != null.
    /// </summary>
    public GetRoleNum(string username)
    {
        // Null is replaced by the empty string so that username.Length in marshal never meets
        // null.
        this.username = username ?? string.Empty;
    }

    public GetRoleNum()
    {
        this.username = string.Empty;
    }

    public void reset()
    {
        this.username = string.Empty;
    }

    public void assign(ref GetRoleNum b)
    {
        // Applies the same null guard as the constructor to the source object's value.
        this.username = b.username ?? string.Empty;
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
        this.username = string.Empty;
    }

    public static GetRoleNum create()
    {
        GetRoleNum o = new GetRoleNum();
        return o;
    }

    public OctetsStream marshal(OctetsStream os)
    {
        // An empty username is not written, and the reader then keeps the empty string set by
        // init(). The tag is (1 << 2) | 1 = 5.
        if (this.username.Length > 0)
        {
            os.marshal1((1) << 2 | 1).marshal(this.username);
        }
        if (pIndex != 0)
        {
            os.marshal1(62 << 2).marshal(pIndex);
        }
        return os.marshal1(0);
    }

    public OctetsStream unmarshal(OctetsStream os)
    {
        // Clears username first, so a message without field 1 does not keep a name from an earlier
        // read.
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
                this.username = os.unmarshalString(_tt);
                break;
            case 62://idx
                pIndex = os.unmarshalInt(_tt);
                break;
            // Ids other than 0, 1 and 62 are skipped using their kind bits.
            default:
                os.unmarshalSkipVar(_tt);
                break;
            }
        }
    }
}//class end
}//namespace end
