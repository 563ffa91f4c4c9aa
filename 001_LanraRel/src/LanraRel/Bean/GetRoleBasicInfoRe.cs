/*
 * Carries an int ret and a nested BasicFriendInfo bean, written to and read from an OctetsStream
 * as tagged fields ending in a zero byte. The nested bean is written under id 2 with kind 2 and
 * read back into the existing friendInfo instance. friendInfo must therefore be non-null before
 * reset, assign, marshal or unmarshal run. The default constructor and init each supply a fresh
 * instance.
 */
using System;
namespace LanraRel.Bean
{
public class GetRoleBasicInfoRe : IBean
{
    public const int BEAN_TYPE = 246;
    public int pIndex;//packet index
    public int ret;
    /// <summary>
    /// friendInfo != null.
    /// </summary>
    public BasicFriendInfo friendInfo;
    /// <summary>
    /// friendInfo != null.
    /// </summary>
    public GetRoleBasicInfoRe(int ret, BasicFriendInfo friendInfo)
    {
        this.ret = ret;
        // The field holds the given friendInfo instance.
        this.friendInfo = friendInfo;
    }

    public GetRoleBasicInfoRe()
    {
        this.friendInfo = BasicFriendInfo.create();
    }

    public void reset()
    {
        this.ret = 0;
        this.friendInfo.reset();
    }

    public void assign(ref GetRoleBasicInfoRe b)
    {
        this.ret = b.ret;
        // Copies b's values into this object's own friendInfo rather than taking over b's
        // instance.
        this.friendInfo.assign(ref b.friendInfo);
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
        this.friendInfo = BasicFriendInfo.create();
    }

    public static GetRoleBasicInfoRe create()
    {
        GetRoleBasicInfoRe o = new GetRoleBasicInfoRe();
        return o;
    }

    public OctetsStream marshal(OctetsStream os)
    {
        if (this.ret != 0)
        {
            os.marshal1((1) << 2 | 0).marshal(this.ret);
        }
        // Records the stream size before the tag so the nested field can be removed again if it
        // carries nothing.
        int _start = os.size();
        this.friendInfo.marshal(os.marshal1((2) << 2 | 2));

        // If the tag byte plus the nested bean's bytes come to fewer than three, the stream is cut
        // back to _start. Field 2 is then not sent at all, and the reader keeps the fresh
        // friendInfo from init().
        if (os.size() - _start < 3)
        {
            os.resize(_start);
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

              this.ret = os.unmarshalInt(_tt);
                break;
            case 2:

                // Reads into the instance that init() just created, which replaced any earlier
                // friendInfo.
                os.unmarshalBean(this.friendInfo, _tt);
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
