/*
 * Carries a single int result, ret, as a tagged field. marshal writes tag 4 (field 1, kind 0) and
 * ret only when ret is nonzero, pIndex under tag 248 when nonzero, and then a 0 byte. unmarshal
 * reads tags up to that 0 and skips unknown ids by their kind.
 */
#pragma warning disable 109
namespace LanraRel.Bean
{
  public class ExpeditionTeamOkRe : IBean
  {
    public const int BEAN_TYPE = 512;
    public int pIndex;
    public int ret;

    public ExpeditionTeamOkRe(int ret)
    {
      this.ret = ret;
    }

    public ExpeditionTeamOkRe()
    {
    }

    public void reset()
    {
      ret = 0;
    }

    public void assign(ref ExpeditionTeamOkRe b)
    {
      ret = b.ret;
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

    public static ExpeditionTeamOkRe create()
    {
      ExpeditionTeamOkRe a = new ExpeditionTeamOkRe();
      return a;
    }

    public OctetsStream marshal(OctetsStream s)
    {
      if (ret != 0)
      {
        s.marshal1(4).marshal(ret);
      }

      if (pIndex != 0)
      {
        s.marshal1(248).marshal(pIndex);
      }

      return s.marshal1(0);
    }

    public OctetsStream unmarshal(OctetsStream s)
    {
      // init is empty, so ret is not cleared first. A ret of 0 is never written, so reading such a
      // stream leaves the previous ret in place.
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
