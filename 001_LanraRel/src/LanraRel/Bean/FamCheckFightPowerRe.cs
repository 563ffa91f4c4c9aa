/*
 * Holds a result, an Award and a current stage, which marshal writes in field order: tag 4 (ret),
 * tag 10 (field 2, kind 2, the award), tag 12 (curStage), then pIndex under tag 248. Zeros and an
 * empty award are skipped, and a 0 byte ends the bean. unmarshal calls init, which replaces award
 * with a new instance, then decodes tags until that 0.
 */
#pragma warning disable 109
namespace LanraRel.Bean
{
  public class FamCheckFightPowerRe : IBean
  {
    public const int BEAN_TYPE = 987;
    public int pIndex;
    public int ret;
    public Award award;
    public int curStage;

    /// <summary>
    /// Builds a reply with the given result, award and current stage.
    /// </summary>
    public FamCheckFightPowerRe(int ret, Award award, int curStage)
    {
      this.ret = ret;
      this.award = award;
      this.curStage = curStage;
    }

    public FamCheckFightPowerRe()
    {
      award = Award.create();
    }

    public void reset()
    {
      ret = 0;
      award.reset();
      curStage = 0;
    }

    /// <summary>
    /// award is filled from b.award in place rather than replaced. ret and curStage are copied as
    /// values, while pIndex is not copied.
    /// </summary>
    public void assign(ref FamCheckFightPowerRe b)
    {
      ret = b.ret;
      award.assign(ref b.award);
      curStage = b.curStage;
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

    public static FamCheckFightPowerRe create()
    {
      FamCheckFightPowerRe a = new FamCheckFightPowerRe();
      return a;
    }

    public OctetsStream marshal(OctetsStream s)
    {
      if (ret != 0)
      {
        s.marshal1(4).marshal(ret);
      }

      // An award that writes only its terminator leaves fewer than 3 new bytes, so resize(i)
      // removes the tag and the terminator together.
      int i = s.size();
      award.marshal(s.marshal1(10));
      if (s.size() - i < 3)
      {
        s.resize(i);
      }

      if (curStage != 0)
      {
        s.marshal1(12).marshal(curStage);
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
          s.unmarshalBean(award, role3);
          break;
        case 3:
          curStage = s.unmarshalInt(role3);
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
