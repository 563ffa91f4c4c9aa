/*
 * A bean with no data fields that sends only pIndex. When pIndex is nonzero it is written under
 * tag 248 (field 62, kind 0), and a 0 byte always closes the bean. unmarshal consumes tags up to
 * that 0, stores field 62 and skips any other id according to its kind. reset and assign are empty
 * and leave pIndex alone.
 */
#pragma warning disable 109
namespace LanraRel.Bean
{
  public class FamAskBatch : IBean
  {
    public const int BEAN_TYPE = 983;
    public int pIndex;

    public FamAskBatch()
    {
    }

    public void reset()
    {
    }

    public void assign(ref FamAskBatch b)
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

    public static FamAskBatch create()
    {
      FamAskBatch a = new FamAskBatch();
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
