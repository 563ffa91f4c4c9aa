/*
 * Holds a name string and a long rid, and converts them to and from an OctetsStream as tagged
 * fields ended by a zero byte. Each tag byte is a field id shifted left by two, with a two-bit
 * kind in the low bits. marshal writes only the fields that are not at their default value.
 * unmarshal reads tags until id 0, stores the ids it knows and skips the rest.
 */
using System;
namespace LanraRel.Bean
{
public class GetRoleBasicInfo : IBean
{
    public const int BEAN_TYPE = 245;
    public int pIndex;//packet index
    /// <summary>
    /// name != null.
    /// </summary>
    public string name;
    public long rid;
    /// <summary>
    /// name != null.
    /// </summary>
    public GetRoleBasicInfo(string name, long rid)
    {
        // A null name is replaced by the empty string so that marshal can read name.Length without
        // a null check.
        this.name = name ?? string.Empty;
        this.rid = rid;
    }

    public GetRoleBasicInfo()
    {
        this.name = string.Empty;
    }

    public void reset()
    {
        this.name = string.Empty;
        this.rid = 0L;
    }

    public void assign(ref GetRoleBasicInfo b)
    {
        this.name = b.name ?? string.Empty;
        this.rid = b.rid;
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
        this.name = string.Empty;
    }

    public static GetRoleBasicInfo create()
    {
        GetRoleBasicInfo o = new GetRoleBasicInfo();
        return o;
    }

    public OctetsStream marshal(OctetsStream os)
    {
        // An empty name is left out of the stream. The tag is (1 << 2) | 1 = 5, which unmarshal
        // splits back into id 5 >> 2 = 1 and kind 5 & 3 = 1.
        if (this.name.Length > 0)
        {
            os.marshal1((1) << 2 | 1).marshal(this.name);
        }
        if (this.rid != 0L)
        {
            os.marshal1((2) << 2 | 0).marshal(this.rid);
        }
        if (pIndex != 0)
        {
            // The packet index uses id 62 with kind 0, giving tag 62 << 2 = 248. It is written
            // only when it is non-zero.
            os.marshal1(62 << 2).marshal(pIndex);
        }
        // A lone zero byte ends the bean, and unmarshal returns when it reads id 0.
        return os.marshal1(0);
    }

    public OctetsStream unmarshal(OctetsStream os)
    {
        // Resets name before reading, so a stream without field 1 yields an empty name.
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
                this.name = os.unmarshalString(_tt);
                break;
            case 2:
                this.rid = os.unmarshalLong(_tt);
                break;
            case 62://idx
                pIndex = os.unmarshalInt(_tt);
                break;
            // Ids this class does not define are passed over using their kind bits, so the loop
            // can keep going to the end byte.
            default:
                os.unmarshalSkipVar(_tt);
                break;
            }
        }
    }
}//class end
}//namespace end
