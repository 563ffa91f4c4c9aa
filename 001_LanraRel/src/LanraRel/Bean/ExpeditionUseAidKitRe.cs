/*
 * Carries an int result and a long rid as tagged fields: tag 4 for ret, tag 8 for rid and tag 248
 * for pIndex. Each is written only when nonzero, followed by a 0 terminator. unmarshal reads tags
 * until that 0 and decodes field 2 with unmarshalLong into the long field.
 */
#pragma warning disable 109
namespace LanraRel.Bean
{
  public class ExpeditionUseAidKitRe : IBean
  {
    public const int BEAN_TYPE = 500;
    public int pIndex;
    public int ret;
    public long rid;

    public ExpeditionUseAidKitRe(int ret, long rid)
    {
      this.ret = ret;
      this.rid = rid;
    }

    public ExpeditionUseAidKitRe()
    {
    }

    public void reset()
    {
      ret = 0;
      rid = 0L;
    }

    public void assign(ref ExpeditionUseAidKitRe b)
    {
      ret = b.ret;
      rid = b.rid;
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

    public static ExpeditionUseAidKitRe create()
    {
      ExpeditionUseAidKitRe a = new ExpeditionUseAidKitRe();
      return a;
    }

    public OctetsStream marshal(OctetsStream s)
    {
      if (ret != 0)
      {
        s.marshal1(4).marshal(ret);
      }

      // rid uses the same tag form as an int field. On the read side, the reader picks
      // unmarshalLong purely because the field id is 2.
      if (rid != 0L)
      {
        s.marshal1(8).marshal(rid);
      }

      if (pIndex != 0)
      {
        s.marshal1(248).marshal(pIndex);
      }

      return s.marshal1(0);
    }

    public OctetsStream unmarshal(OctetsStream s)
    {
      init();
      while (true)
      {
        int i = s.unmarshalUInt1();
        int role3 = i & 3;
        switch (i >> 2)
        {
        case 0:
          return s;
        case 1:
          ret = s.unmarshalInt(role3);
          break;
        case 2:
          rid = s.unmarshalLong(role3);
          break;
        case 62:
          pIndex = s.unmarshalInt(role3);
          break;
        default:
          s.unmarshalSkipVar(role3);
          break;
        }
      }
    }
  }
}
