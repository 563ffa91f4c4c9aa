/*
 * A request bean with no data fields. Its encoding is pIndex under tag 248 when nonzero, then a
 * closing 0 byte. unmarshal reads tags until the 0, assigning field 62 to pIndex and skipping any
 * other id according to the kind in its low two bits. reset and assign are empty, so they leave
 * pIndex unchanged.
 */
#pragma warning disable 109
namespace LanraRel.Bean
{
  public class FamGetStageInfo : IBean
  {
    public const int BEAN_TYPE = 981;
    public int pIndex;

    public FamGetStageInfo()
    {
    }

    public void reset()
    {
    }

    public void assign(ref FamGetStageInfo b)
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

    public static FamGetStageInfo create()
    {
      FamGetStageInfo a = new FamGetStageInfo();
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
