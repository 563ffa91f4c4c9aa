/*
 * A bean with no data fields; pIndex is its only encoded content. marshal writes tag 248 (field
 * 62, kind 0) and the value when pIndex is nonzero, then a 0 terminator. unmarshal reads tags
 * until that 0, keeping field 62 and skipping every other id by its kind. reset and assign do
 * nothing, so both leave pIndex as it is.
 */
#pragma warning disable 109
namespace LanraRel.Bean
{
  public class ExpeditionTeamOk : IBean
  {
    public const int BEAN_TYPE = 511;
    public int pIndex;

    public ExpeditionTeamOk()
    {
    }

    public void reset()
    {
    }

    public void assign(ref ExpeditionTeamOk b)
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

    public static ExpeditionTeamOk create()
    {
      ExpeditionTeamOk a = new ExpeditionTeamOk();
      return a;
    }

    public OctetsStream marshal(OctetsStream s)
    {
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
