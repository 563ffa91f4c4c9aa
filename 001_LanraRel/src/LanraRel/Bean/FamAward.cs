/*
 * Wraps a single Award bean for transfer. marshal writes it as field 1, kind 2 (tag 6) and drops
 * it again if it added fewer than 3 bytes. It then writes pIndex as field 62 when nonzero,
 * followed by a 0 terminator. unmarshal calls init to get a new Award, decodes field 1 into it
 * through unmarshalBean and skips other ids.
 */
#pragma warning disable 109
namespace LanraRel.Bean
{
  public class FamAward : IBean
  {
    public const int BEAN_TYPE = 985;
    public int pIndex;
    public Award award;

    /// <summary>
    /// The new instance holds the given Award.
    /// </summary>
    public FamAward(Award award)
    {
      this.award = award;
    }

    public FamAward()
    {
      award = Award.create();
    }

    public void reset()
    {
      award.reset();
    }

    /// <summary>
    /// Fills award from b.award through Award.assign; pIndex is not copied.
    /// </summary>
    public void assign(ref FamAward b)
    {
      award.assign(ref b.award);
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
      award = Award.create();
    }

    public static FamAward create()
    {
      FamAward a = new FamAward();
      return a;
    }

    public OctetsStream marshal(OctetsStream s)
    {
      // For example, an Award whose output is only its terminator grows the stream by 2 bytes, so
      // the stream returns to length i and no field 1 is sent.
      int i = s.size();
      award.marshal(s.marshal1(6));
      if (s.size() - i < 3)
      {
        s.resize(i);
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
          s.unmarshalBean(award, role3);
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
